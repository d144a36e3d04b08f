/*
 * Compares the locally stored build version with the latest one reported by a web endpoint.
 * Depending on the result, the main window shows either the start-game control or the build
 * download. CheckVersion runs on a thread-pool thread and hands its result to the UI as OnChecked
 * through the dispatcher. Any exception it throws surfaces through EndInvoke, and its message is
 * shown in the text block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using CWClientLauncher.Properties;

namespace CWClientLauncher
{
    /// <summary>
    /// Логика взаимодействия для VersionCheckingControl.xaml
    /// </summary>
    public partial class VersionCheckingControl
    {
        private const string VersionUri = "http://gw-01.game.example/adm.php?q=setting/getVersion";

        public VersionCheckingControl()
        {
            InitializeComponent();
            var checkVersion = new NoArgsDelegate(CheckVersion);
            checkVersion.BeginInvoke(result => {
                try {
                    // EndInvoke rethrows an exception raised inside CheckVersion, which is how
                    // failures reach the catch below.
                    checkVersion.EndInvoke(result);
                }
                catch (Exception e) {
                    TextBlock.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                        new StringArgDelegate((text) => TextBlock.Text = text), e.Message);
                }
            }, null);
        }

        private void CheckVersion()
        {
            
            var currentVersion = GetCurrentVersion();

            double lastVersion;
            try {
                lastVersion = GetLatestVersion();
            }
            catch (Exception) {
                // Any network or parsing failure is replaced by one fixed message, so the user
                // sees the same text whatever went wrong.
                throw new Exception("cant get latest version");
            }
            
            if (lastVersion < 0) {
                throw new Exception("cant get latest version");
            }
            // A missing version file gives -1 and therefore always leads to a download. Otherwise
            // 1.25 against 1.25 matches, while 1.25 against 1.26 differs by 0.01 and triggers the
            // download.
            var isChecked = currentVersion > 0 && Math.Abs(lastVersion - currentVersion) < 0.00005;
            TextBlock.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, 
                new BoolArgDelegate(OnChecked), isChecked);
        }

        private static double GetCurrentVersion()
        {
            var exeVersion = "";
            var pathToVersionFile = Directory.GetCurrentDirectory() + "\\" + MainWindow.VersionFileName;
            if (File.Exists(pathToVersionFile)) {
                exeVersion = File.ReadAllText(pathToVersionFile);
            }
            // The invariant culture makes '.' the decimal separator regardless of the system
            // locale.
            return string.IsNullOrEmpty(exeVersion) ? -1 : double.Parse(exeVersion, CultureInfo.InvariantCulture);
        }

        private static double GetLatestVersion()
        {
            using (var webClient = new WebClient()) {
                var sb = new StringBuilder();
                var responseStream = webClient.OpenRead(VersionUri);
                if (responseStream == null) {
                    return -1;
                }
                using (var sr = new StreamReader(responseStream)) {
                    sb.Append(sr.ReadToEnd());
                }

                Regex r = new Regex(@"[0-9]*\.?[0-9]+");                
                
                // Only the first number in the response counts: a body reading version 2.5 gives
                // 2.5. If nothing matches, parsing fails and CheckVersion reports the latest
                // version as unavailable.
                return double.Parse(r.Match(sb.ToString()).Value, CultureInfo.InvariantCulture);
                
            }
        }

        private void OnChecked(bool isChecked)
        {
            var mainWindow = MainWindow.GetInstanceForControl(this);
            if (isChecked) {
                mainWindow.ContentHolder.Content = new StartGameControl();
            }
            else {
                mainWindow.ContentHolder.Content = new BuildDownloadControl();
            }
        }
    }

    public delegate void BoolArgDelegate(bool isChecked);
}
