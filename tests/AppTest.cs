using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using HomeHub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ralleRix.Tests
{
    /// <summary>
    /// Each test gets its own hub on a free port with an empty devices folder, and a new App
    /// started as the plug-in starts it; the test thread runs the dispatcher.
    /// </summary>
    public abstract class AppTest
    {
        protected readonly string Devices = Directory.CreateTempSubdirectory().FullName;
        protected readonly MainPage Page;

        protected AppTest()
        {
            WebRequest.DefaultWebProxy = new WebProxy(Hub.Start(Devices, 0).Urls.First());
            App app = new App();
            app.Start();
            Page = (MainPage)app.RootVisual;
        }

        protected T Find<T>(string path)
        {
            object found = Page;
            foreach (string name in path.Split('/'))
            {
                found = ((FrameworkElement)found).FindName(name);
            }
            return (T)found;
        }

        protected string Text(string path)
        {
            return Find<TextBlock>(path).Text;
        }

        protected string State(string path)
        {
            return Find<VisualStateGroup>(path).CurrentState.Name;
        }

        protected void Click(string path)
        {
            Find<UIElement>(path).Press();
        }

        protected void Until(Func<bool> done, int seconds = 10)
        {
            Assert.True(Page.Dispatcher.Run(done, TimeSpan.FromSeconds(seconds)));
        }

        protected void Device(string type, params string[] readings)
        {
            File.AppendAllLines(Path.Combine(Devices, type), readings);
        }
    }
}
