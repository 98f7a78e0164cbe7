/*
 * Checks the main page's long date, its timer-driven clock and the panic pop-up, which is fed by
 * lines appended to the PANIC device file and closed by clicking PanicPopUp.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Xunit;

namespace ralleRix.Tests
{
    public class MainPageTests : AppTest
    {
        [Fact]
        public void StartShowsTheLongDateAndTheTimeRefreshedByTheTimer()
        {
            Assert.Equal(DateTime.Now.ToString("D", new CultureInfo("en-US")), Text("DateTxt"));
            // Clearing the text first means only a timer refresh can make it match within 3 s.
            Find<TextBlock>("TimeTxt").Text = "";
            Until(() => Text("TimeTxt") == DateTime.Now.ToString("HH:mm"), 3);
        }

        [Fact]
        public void PanicStatusesOneToThreeShowThePopUpOthersPollAgain()
        {
            Canvas panic = Find<Canvas>("PanicCanvas");
            // Status 5, and later abc, must be passed over so that polling reaches the 1 after it.
            Device("PANIC", "5", "1");
            Until(() => panic.Visibility == Visibility.Visible);
            Assert.Contains("Button press detected", Text("PanicText"));

            Click("PanicPopUp");
            Assert.Equal(Visibility.Collapsed, panic.Visibility);
            Device("PANIC", "3");
            Until(() => panic.Visibility == Visibility.Visible);
            Assert.Contains("Pairing completed", Text("PanicText"));

            Click("PanicPopUp");
            Device("PANIC", "abc", "1");
            Until(() => panic.Visibility == Visibility.Visible);
            Assert.Contains("Button press detected", Text("PanicText"));

            Click("PanicPopUp");
            // IcoSettings must leave the pop-up open; only PanicPopUp closes it.
            Click("IcoSettings");
            Assert.Equal(Visibility.Visible, panic.Visibility);
            Click("PanicPopUp");
            Device("PANIC", "2", "3");
            Until(() => panic.Visibility == Visibility.Visible);
            // Half a second after the pop-up for 2 shows, its text has not changed to the status-3
            // text, and 3 is still in the file.
            Page.Dispatcher.Run(() => false, TimeSpan.FromSeconds(0.5));
            Assert.Contains("Out of Range detected", Text("PanicText"));
            Assert.Contains("3", File.ReadAllText(Path.Combine(Devices, "PANIC")));
        }

        [Fact]
        public void PanicPollingOutlivesAHubRestart()
        {
            RestartHub();
            Device("PANIC", "1");
            Until(() => Find<Canvas>("PanicCanvas").Visibility == Visibility.Visible);
        }
    }
}
