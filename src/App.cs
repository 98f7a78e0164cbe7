/*
 * Creates the application object and, once it has started, shows a new MainPage as its root
 * visual.
 */
using System.Windows;

namespace ralleRix
{
    public class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }
    }
}
