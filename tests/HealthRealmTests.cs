/*
 * Drives the health realm of a freshly started app through clicks and device files, and checks the
 * acquisition panel's texts and visual states. Each test appends readings to the hub's devices
 * folder with Device, presses an icon and BlueBtn, then lets Until run the dispatcher until the
 * expected text or state appears. Cancelling, timeouts, failed requests and a restarted hub are
 * checked by running the dispatcher for a fixed time and asserting that nothing moved.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using Xunit;

namespace ralleRix.Tests
{
    public class HealthRealmTests : AppTest
    {
        private const string Realm = "MainMenu/healthRealmControl/";

        /// <summary>
        /// Every test starts with the main menu switched to the health realm.
        /// </summary>
        public HealthRealmTests()
        {
            Click("MainMenu/HealthCareButton");
        }

        /// <summary>
        /// Each row gives the icon, the device file name, the line written to it and the text
        /// AcquisitionContent must reach, plus, where not null, a main page element and its
        /// expected text.
        /// </summary>
        [Theory]
        [InlineData("SpiroIco", "HC_THERMOMETER", "{986}", "Temperature: 98.6 °F", null, null)]
        [InlineData("BloodPressureIco", "HC_BLOOD_PRESSURE", "{120,0,80,725}", "Sys: 120\nDia: 80", "AvgBPMTxt", "72 bpm")]
        [InlineData("GlucoseIco", "HC_GLUCOSE_METER", "{62}", "Glucose: 6.2mmol/l", null, null)]
        [InlineData("WeightIco", "HC_WEIGTHING_SCALE", "{836}", "Weight: 83.6Kg", "LastWeightTxt", "83.6 kg")]
        [InlineData("OxyIco", "HC_OXI_METER", "{97,61}", "SpO2: 97.0 %", null, null)]
        public void BlueBtnConnectsMeasuresAndShowsTheValue(string icon, string type, string reading, string value, string mainName, string mainText)
        {
            Device(type, reading);
            Click(Realm + icon);
            Click(Realm + "BlueBtn");
            Until(() => Text(Realm + "AcquisitionContent") == value);
            Assert.Equal("Acquired data :", Text(Realm + "AcquistitionHeader"));
            Assert.Equal("DisplayValue", State(Realm + "SelectedItemState"));
            if (mainName != null)
            {
                Until(() => Text(mainName) == mainText);
            }

            Click(Realm + "BlueBtn");
            Assert.Equal("HistogramState", State(Realm + "SelectedItemState"));
        }

        [Fact]
        public void GreyBtnCancelsTheWait()
        {
            Click(Realm + "WeightIco");
            Click(Realm + "BlueBtn");
            Assert.Equal("WaitDeviceConnect", State(Realm + "SelectedItemState"));
            Click(Realm + "GreyBtn");
            Assert.Equal("BaseState", State(Realm + "HealthCareState"));
            Assert.True(Find<Canvas>(Realm + "BlueBtn").IsHitTestVisible);
            // Runs the dispatcher for 1.5 s; the countdown must still read 60 sec, so cancelling
            // left nothing ticking.
            Page.Dispatcher.Run(() => false, TimeSpan.FromSeconds(1.5));
            Assert.Equal("60 sec", Text(Realm + "timeoutTxtBlk"));
        }

        [Fact]
        public void GreyBtnAndBackButtonCancelAPendingMeasurement()
        {
            foreach (string cancel in new[] { "GreyBtn", "BackButton" })
            {
                // The file is emptied each round so that the reading from the previous round
                // cannot end the new wait.
                File.WriteAllText(Path.Combine(Devices, "HC_WEIGTHING_SCALE"), "");
                // Re-entering the realm is needed after BackButton, which returns the menu to
                // BaseState.
                Click("MainMenu/HealthCareButton");
                Click(Realm + "WeightIco");
                Click(Realm + "BlueBtn");
                Until(() => State(Realm + "SelectedItemState") == "StartAcquisition");
                Click(Realm + cancel);
                // The reading arrives only after the cancel; 1.5 s later the panel must still be
                // in StartAcquisition with its countdown at 120 sec, so the cancelled request
                // shows nothing.
                Device("HC_WEIGTHING_SCALE", "{836}");
                Page.Dispatcher.Run(() => false, TimeSpan.FromSeconds(1.5));
                Assert.Equal("StartAcquisition", State(Realm + "SelectedItemState"));
                Assert.Equal("120 sec", Text(Realm + "timeoutTxtBlk"));
            }
        }

        [Fact]
        public void AFailedMeasurementShowsTheError()
        {
            // With no readings, Device only creates an empty file, leaving the app waiting on a
            // request that RestartHub then fails.
            Device("HC_WEIGTHING_SCALE");
            Click(Realm + "WeightIco");
            Click(Realm + "BlueBtn");
            Until(() => State(Realm + "SelectedItemState") == "StartAcquisition");
            RestartHub();
            Until(() => Text(Realm + "AcquistitionHeader") == "An error occured while getting the data !");
            Assert.Equal("DisplayValue", State(Realm + "SelectedItemState"));
        }

        [Fact]
        public async Task AnErrorReplyToTheStatusRequestOffersRetry()
        {
            // A separate server on a free port answers every request with 500, and the default
            // proxy is pointed at it instead of the hub; the next test's constructor sets HubProxy
            // again.
            WebApplication failing = WebApplication.CreateSlimBuilder().Build();
            failing.Urls.Add("http://127.0.0.1:0");
            failing.Run(context =>
            {
                context.Response.StatusCode = 500;
                return Task.CompletedTask;
            });
            failing.Start();
            WebRequest.DefaultWebProxy = new WebProxy(failing.Urls.First());
            Click(Realm + "WeightIco");
            Click(Realm + "BlueBtn");
            Until(() => Text(Realm + "AcquistitionHeader") == "Device not connected. Please connect it and press retry");
            Assert.Equal("Retry", Text(Realm + "BlueBtnTxt"));
            Assert.True(Find<Canvas>(Realm + "BlueBtn").IsHitTestVisible);
            await failing.StopAsync();
        }

        [Fact]
        public void AReadingOutsideBracesShowsTheError()
        {
            // A line not wrapped in braces must end in the error header with an empty value.
            Device("HC_WEIGTHING_SCALE", "E7");
            Click(Realm + "WeightIco");
            Click(Realm + "BlueBtn");
            Until(() => Text(Realm + "AcquistitionHeader") == "An error occured while getting the data !");
            Assert.Equal("", Text(Realm + "AcquisitionContent"));
        }

        [Fact]
        public void ADeviceThatNeverConnectsTimesOutAndRetryConnects()
        {
            Click(Realm + "WeightIco");
            Click(Realm + "BlueBtn");
            // 65 s gives the wait, whose countdown GreyBtnCancelsTheWait shows at 60 sec, room to
            // expire.
            Until(() => Text(Realm + "AcquistitionHeader") == "Device not connected. Please connect it and press retry", 65);
            Assert.Equal("Retry", Text(Realm + "BlueBtnTxt"));

            Device("HC_WEIGTHING_SCALE", "{836}");
            Click(Realm + "BlueBtn");
            Until(() => Text(Realm + "AcquisitionContent") == "Weight: 83.6Kg");
        }

        [Fact]
        public void EcgPlotsEachClampedSampleUntilStopped()
        {
            // Console output is captured because the test waits for the "HC_ECG switched to 0"
            // messages in it.
            StringWriter hub = new StringWriter();
            Console.SetOut(hub);
            // The plot must get four segments with the listed Y values, and the heart rate must
            // show the last reading, 80.
            Device("HC_ECG", "{72}", "{300}", "{x}", "{30}", "{80}");
            Click(Realm + "ECGIco");
            Click(Realm + "BlueBtn");
            Until(() => Text(Realm + "ecgControl/bpmTextBlock") == "Heart Rate: 80 bpm");
            PathFigure curve = ((PathGeometry)Find<System.Windows.Shapes.Path>(Realm + "ecgControl/ecgpath1").Data).Figures[0];
            Assert.Equal(new double[] { 195, -11, 231, 187 }, curve.Segments.Select(s => ((LineSegment)s).Point.Y));

            Page.Dispatcher.Run(() => false, TimeSpan.FromSeconds(0.5));
            Click(Realm + "BlueBtn");
            Assert.Equal("HistogramState", State(Realm + "SelectedItemState"));
            Until(() => hub.ToString().Contains("HC_ECG switched to 0"));
            // Readings written while stopped must stay put: after 1 s, {91} is still in the device
            // file.
            Device("HC_ECG", "{90}", "{91}");
            Page.Dispatcher.Run(() => false, TimeSpan.FromSeconds(1));
            Assert.Contains("{91}", File.ReadAllText(Path.Combine(Devices, "HC_ECG")));

            // Starting again picks up the pending {91}; GreyBtn then must switch the device off a
            // second time, so the message occurs twice and Split gives three parts.
            Click(Realm + "BlueBtn");
            Until(() => Text(Realm + "ecgControl/bpmTextBlock") == "Heart Rate: 91 bpm");
            Click(Realm + "GreyBtn");
            Until(() => hub.ToString().Split("HC_ECG switched to 0").Length == 3);
        }
    }
}
