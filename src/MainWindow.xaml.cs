/*
 * Hosts the launcher's single content area and keeps a static reference to the window so child
 * controls can swap that content. Construction begins with the version check control.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;

namespace CWClientLauncher
{
    public partial class MainWindow
    {
        public const string ExeFileName = "CWClient.exe";
        public const string VersionFileName = "Version";

        public const string CdnUrl = "http://cdn-01.game.example/standalone/";

        private static MainWindow _instance;

        public static MainWindow GetInstanceForControl(UserControl control)
        {
            if (_instance != null) {
                return _instance;
            }
            // When no instance is cached, the window is resolved from the control itself; anything
            // other than a MainWindow throws.
            _instance = System.Windows.Window.GetWindow(control) as MainWindow;
            if (_instance == null) {
                throw new Exception("Cant get access to parent window");
            }
            return _instance;
        }

        public MainWindow()
        {
            _instance = this;
            InitializeComponent();
            ContentHolder.Content = new VersionCheckingControl();
        }


        public void StartGame()
        {            
            // Uses the first type named StartGameControl in DownloadableControls.dll; if none
            // exists or it is not a UserControl, the content becomes null.
            var start = Assembly.LoadFile(Environment.CurrentDirectory + "\\DownloadableControls.dll").GetTypes()
                 .Where(t => t.Name == "StartGameControl")
                 .Select(t => Activator.CreateInstance(t) as UserControl).FirstOrDefault();            

            ContentHolder.Content = start;
        }
    }

    public delegate void NoArgsDelegate();

    public delegate void StringArgDelegate(string str);
}
