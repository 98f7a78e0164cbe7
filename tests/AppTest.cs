using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using HomeHub;
using Microsoft.AspNetCore.Builder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ralleRix.Tests
{
    /// <summary>
    /// Each test gets its own hub on a free port with an empty devices folder, and a new App
    /// started as the plug-in starts it; the test thread runs the dispatcher. The hub stops at
    /// once after the test, so no earlier app polls the next test's hub.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string Devices = Directory.CreateTempSubdirectory().FullName;
        protected readonly MainPage Page;
        private readonly WebApplication hub;

        protected AppTest()
        {
            hub = Hub.Start(Devices, 0);
            WebRequest.DefaultWebProxy = new WebProxy(hub.Urls.First());
            App app = new App();
            app.Start();
            Page = (MainPage)app.RootVisual;
        }

        public void Dispose()
        {
            hub.StopAsync(new CancellationToken(true)).Wait();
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
