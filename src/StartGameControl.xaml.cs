/*
 * Offers a start button that launches the game executable from the working directory and then
 * closes the launcher window.
 */
using System.Diagnostics;
using System.IO;
using System.Windows;    
using System.Windows.Controls;

namespace CWClientLauncher
{
    /// <summary>
    /// Логика взаимодействия для StartGameControl.xaml
    /// </summary>
    public partial class StartGameControl
    {
        public StartGameControl()
        {
            InitializeComponent();
            Button.Click += (sender, args) => StartGame();
        }

        public void StartGame()
        {            
            var process = new Process {StartInfo = {FileName = Directory.GetCurrentDirectory() + "\\" + MainWindow.ExeFileName}};
            // IsChecked is a nullable bool; null counts as unchecked, so the argument is passed
            // only on an explicit tick.
            if (CheckBox.IsChecked != null && (bool)CheckBox.IsChecked) {
                process.StartInfo.Arguments = "-force-gfx-st";
            }
            process.Start();
            MainWindow.GetInstanceForControl(this).Close();
        }
    }
}
