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
    /// once after the test, and an earlier app, which keeps polling, still asks its own hub.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string Devices = Directory.CreateTempSubdirectory().FullName;
        protected readonly MainPage Page;
        private WebApplication hub;

        protected AppTest()
        {
            hub = Hub.Start(Devices, 0);
            HubProxy.OfApp.Value = new Uri(hub.Urls.First());
            WebRequest.DefaultWebProxy = new HubProxy();
            App app = new App();
            app.Start();
            Page = (MainPage)app.RootVisual;
        }

        public void Dispose()
        {
            hub.StopAsync(new CancellationToken(true)).Wait();
        }

        /// <summary>
        /// Stops the hub, which fails every request it holds or gets, and after a while starts it
        /// again on its port.
        /// </summary>
        protected void RestartHub()
        {
            Uri url = new Uri(hub.Urls.First());
            Dispose();
            Page.Dispatcher.Run(() => false, TimeSpan.FromSeconds(1.5));
            hub = Hub.Start(Devices, url.Port);
        }

        /// <summary>
        /// Sends a request to the hub of the test that made it: the value flows from the test
        /// into its app's request callbacks and the polls issued there.
        /// </summary>
        private class HubProxy : IWebProxy
        {
            public static readonly AsyncLocal<Uri> OfApp = new AsyncLocal<Uri>();

            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                return OfApp.Value;
            }

            public bool IsBypassed(Uri host)
            {
                return false;
            }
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
