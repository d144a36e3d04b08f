/*
 * Downloads the build archive from the CDN, unpacks it into the working directory and then
 * switches the main window to the start-game control. The constructor starts two things at once: a
 * thread-pool loop that animates the status text, and a WebClient download that drives the
 * progress bar. The completion callback sets the volatile flag that ends the loop. It then either
 * shows the error message or extracts every entry and deletes the archive.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows;    
using System.Windows.Controls;
using Ionic.Zip;
using CWClientLauncher.Properties;

namespace CWClientLauncher
{
    /// <summary>
    /// Логика взаимодействия для BuildDownloadControl.xaml
    /// </summary>
    public partial class BuildDownloadControl
    {
        private WebClient _webClient;
        private const string BuildUri = MainWindow.CdnUrl + "Build.zip";

        private string BuildZipPath
        {
            // Path.GetFileName keeps only the last URI segment, so this resolves to Build.zip
            // inside the current directory.
            get { return Directory.GetCurrentDirectory() + "/" + Path.GetFileName(BuildUri); }
        }


        public BuildDownloadControl()
        {
            InitializeComponent();
            TextBlock.TextAlignment = TextAlignment.Left;
            (new NoArgsDelegate(AnimateText)).BeginInvoke(null, null);
            AsyncDownload();
        }

        // Assync downloader
        private void AsyncDownload()
        {
            _webClient = new WebClient();
            _webClient.DownloadProgressChanged += DownloadProgressCallback;
            _webClient.DownloadFileCompleted += DownloadCompletedCallback;
            _webClient.DownloadFileAsync(new Uri(BuildUri), BuildZipPath);
        }

        private void DownloadCompletedCallback(object sender,AsyncCompletedEventArgs e)
        {
            _webClient.Dispose();
            // The flag is set before the error check so the animation loop stops whether the
            // download failed or succeeded.
            _downloadCompleted = true;
            if (e.Error != null) {
                TextBlock.Text = e.Error.Message;
                return;
            }
            using (ZipFile zip = ZipFile.Read(BuildZipPath)) {
                foreach (var entry in zip) {
                    // Files already in the working directory are overwritten without prompting, so
                    // the previous build is replaced in place.
                    entry.Extract(Directory.GetCurrentDirectory(), ExtractExistingFileAction.OverwriteSilently);
                }
            }
            File.Delete(BuildZipPath);
            MainWindow.GetInstanceForControl(this).ContentHolder.Content = new StartGameControl();
        }

        private void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
        {
            ProgressBar.Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Normal, 
                new StringArgDelegate((string text) => { ProgressBar.Value = e.ProgressPercentage; }), 
                string.Empty);
        }

        private StringBuilder _downloadtextBuilder;

        private StringBuilder DownloadtextBuilder
        {
            get { return _downloadtextBuilder ?? (_downloadtextBuilder = new StringBuilder()); }
        }

        /// <summary>
        /// Volatile so the animation thread sees the value written by the completion callback and
        /// leaves its loop.
        /// </summary>
        private volatile bool _downloadCompleted;

        private int _downloadDotCounter;
        private const int DownloadMaxDots = 3;

        private void AnimateText()
        {
            while (!_downloadCompleted) {
                DownloadtextBuilder.Clear();
                DownloadtextBuilder.Append(Properties.Resources.NewVersionEnabled);
                for (int i = 0; i < _downloadDotCounter; i++) {
                    DownloadtextBuilder.Append('.');
                }

                // The counter cycles 0, 1, 2, 3, 0, so the text grows from no dots to three and
                // starts over. With the counter at 3, three dots are appended and then it resets
                // to 0.
                if (_downloadDotCounter >= DownloadMaxDots) {
                    _downloadDotCounter = 0;
                }
                else {
                    _downloadDotCounter++;
                }

                // The string is built on the background thread and handed over finished, because
                // the TextBlock may only be changed on the UI thread.
                TextBlock.Dispatcher.BeginInvoke(
                    System.Windows.Threading.DispatcherPriority.Normal,
                    new StringArgDelegate((text) => TextBlock.Text = text),
                    DownloadtextBuilder.ToString());

                Thread.Sleep(400);
            }
        }
    }
}
