/*
 * Hand-written WPF entry point: Main builds the App, points startup at MainWindow.xaml, then runs
 * it.
 */
using System;

namespace TestApp
{
    public partial class App : System.Windows.Application
    {
        public void InitializeComponent()
        {

            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
        }

        [System.STAThreadAttribute()]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
