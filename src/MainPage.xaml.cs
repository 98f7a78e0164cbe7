/*
 * Shows a live clock and a panic-button alarm pop-up. A one-second dispatcher timer refreshes the
 * date and time text. Meanwhile a chain of asynchronous web requests polls a hub for a status
 * code. Each reply either shows the pop-up for codes 1, 2 or 3, which ends the chain, or has its
 * callback start the next request. CurrentWebRequest is reassigned on every request, and closing
 * the pop-up reads it to decide whether polling must restart.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Threading;
using System.Globalization;
using System.Windows.Threading;
using System.Xml.Linq;

namespace ralleRix
{
    public partial class MainPage : UserControl
    {
        private DispatcherTimer DayTimeTimer;
        private HttpWebRequest CurrentWebRequest;

        public MainPage()

        {
            InitializeComponent();
            // The en-US culture is set on the thread before any formatting, so the "D" date text
            // reads the same whatever the device's regional settings.
            CultureInfo culture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            // The text is filled once here so it is not blank until the first tick, one second
            // later.
            DateTime time = DateTime.Now;
            DateTxt.Text = time.ToString("D");
            TimeTxt.Text = time.ToString("HH:mm");

            this.DayTimeTimer = new DispatcherTimer();
            this.DayTimeTimer.Interval = TimeSpan.FromSeconds(1);
            this.DayTimeTimer.Tick += new EventHandler(DayTimeTimer_Tick);
            this.DayTimeTimer.Start();

            // A fresh GUID in the query gives every request a different URL, so an earlier reply
            // cannot be reused from a cache. The request itself is passed as state so the callback
            // can end it.
            CurrentWebRequest = (HttpWebRequest) WebRequest.Create(new Uri("http://panichub.example/ui/panicstat?block=TRUE&cachepatch=" + Guid.NewGuid().ToString()));
            CurrentWebRequest.BeginGetResponse(new AsyncCallback(PanicCallback), CurrentWebRequest);
        }

        /// <summary>
        /// Runs on the UI thread every second; with "HH:mm" the visible time changes at most once
        /// in sixty ticks.
        /// </summary>
        private void DayTimeTimer_Tick(object sender, EventArgs e)
        {
            DateTime time = DateTime.Now;
            DateTxt.Text = time.ToString("D");
            TimeTxt.Text = time.ToString("HH:mm");
        }

        private void IcoSettings_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            PanicCanvas.Visibility = Visibility.Visible;
            e.Handled = true;
        }

        /// <summary>
        /// Closing the pop-up restarts the polling that stopped when an alarm showed it. A pop-up
        /// shown from the settings icon leaves the running poll outstanding, so none is added.
        /// </summary>
        private void PanicPopUp_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PanicCanvas.Visibility = Visibility.Collapsed;
            // HaveResponse separates the two cases: a request whose reply raised the alarm has a
            // response, while one still waiting does not.
            if (CurrentWebRequest.HaveResponse)
            {
                CurrentWebRequest = (HttpWebRequest)WebRequest.Create(new Uri("http://panichub.example/ui/panicstat?block=TRUE&cachepatch=" + Guid.NewGuid().ToString()));
                CurrentWebRequest.BeginGetResponse(new AsyncCallback(PanicCallback), CurrentWebRequest);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Runs off the UI thread, so every change to the page goes through Dispatcher.BeginInvoke.
        /// </summary>
        private void PanicCallback(IAsyncResult asynchronousResult) 
        {
            HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);

                System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());
                String s = sr.ReadToEnd();
                response.Close();
                XDocument xmlDoc = XDocument.Parse(s);
                // A reply without a panicstat root or a status child makes a later step throw, and
                // the catch then polls again.
                String status = (string)xmlDoc.Element("panicstat").Element("status");
                String[] splitString = status.Split(' ');

                // Only the first space-separated token is read, so "2 extra" yields 2. An empty
                // status makes this conversion throw.
                int stat = Convert.ToInt32(splitString[0]);
                if (stat == 1)
                {
                    Dispatcher.BeginInvoke(delegate()
                    {

                        PanicText.Text = "  Alarm from Panic button:\n\r Button press detected ";
                        PanicCanvas.Visibility = Visibility.Visible;
                    });
                }
                else if (stat == 2)
                {
                    Dispatcher.BeginInvoke(delegate()
                    {
                        PanicText.Text = "  Alarm from Panic button:\n\r Out of Range detected ";
                        PanicCanvas.Visibility = Visibility.Visible;
                    });
                }
                else if (stat == 3)
                {
                    Dispatcher.BeginInvoke(delegate()
                    {
                        PanicText.Text = "Panic button:\n\r Pairing completed succesfully ";
                        PanicCanvas.Visibility = Visibility.Visible;
                    });
                }
                else
                {
                    // Any other code, such as 0, polls again at once. Starting the next request
                    // from inside the callback keeps exactly one request outstanding while no
                    // alarm is shown.
                    CurrentWebRequest = (HttpWebRequest)WebRequest.Create(new Uri("http://panichub.example/ui/panicstat?block=TRUE&cachepatch=" + Guid.NewGuid().ToString()));
                    CurrentWebRequest.BeginGetResponse(new AsyncCallback(PanicCallback), CurrentWebRequest);

                }
            }
            catch (Exception)
            {
                // A failed request or an unreadable reply polls again after a pause, so a hub
                // that is down is not asked in a tight loop.
                Thread.Sleep(1000);
                CurrentWebRequest = (HttpWebRequest)WebRequest.Create(new Uri("http://panichub.example/ui/panicstat?block=TRUE&cachepatch=" + Guid.NewGuid().ToString()));
                CurrentWebRequest.BeginGetResponse(new AsyncCallback(PanicCallback), CurrentWebRequest);
            }


        }
    }


    

}
