/*
 * Reads four launcher strings through Resources and compares each with its exact text, so a
 * changed value fails this test and a removed key stops it compiling.
 */
using CWClientLauncher.Properties;
using Xunit;

namespace CWClientLauncher.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EveryScreenGetsItsTextFromTheEmbeddedResources()
        {
            // Assert.Equal compares strings case-sensitively, so an edit to a resource value needs
            // the matching change here.
            Assert.Equal("Proccessing version...", Resources.CheckingVersion);
            Assert.Equal("Downloading new version...", Resources.NewVersionEnabled);
            Assert.Equal("Use Single threaded Rendering (Recomended)", Resources.SingleThreadedRendering);
            Assert.Equal("Start Game", Resources.StartGame);
        }
    }
}
