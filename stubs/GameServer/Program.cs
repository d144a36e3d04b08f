// Stand-in for the game's servers, not the real ones: one HttpListener that answers for both the
// gateway (gw-01, /adm.php: the version) and the CDN (cdn-01, /standalone/Build.zip: the build),
// from a build folder on this machine.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;

namespace GameServer
{
    internal class Program
    {
        // args: the build folder, and optionally the listen prefix (the launcher's addresses have no port)
        static void Main(string[] args)
        {
            var buildFolder = args[0];
            var prefix = args.Length > 1 ? args[1] : "http://+:80/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Serving " + Path.GetFullPath(buildFolder) + " at " + prefix);
            while (true) {
                Answer(listener.GetContext(), buildFolder);
            }
        }

        private static void Answer(HttpListenerContext context, string buildFolder)
        {
            var response = context.Response;
            var body = new MemoryStream();
            switch (context.Request.Url.AbsolutePath) {
                case "/adm.php":
                    var version = File.ReadAllBytes(Path.Combine(buildFolder, "Version"));
                    body.Write(version, 0, version.Length);
                    break;
                case "/standalone/Build.zip":
                    ZipFile.CreateFromDirectory(buildFolder, body);
                    break;
                default:
                    response.StatusCode = 404;
                    break;
            }
            response.ContentLength64 = body.Length;
            body.WriteTo(response.OutputStream);
            response.Close();
        }
    }
}
