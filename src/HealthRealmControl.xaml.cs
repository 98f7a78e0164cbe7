/*
 * Drives a health-measurement panel where the user picks one of six devices, sees stored readings
 * in a histogram, then checks the device and takes a reading from a hub over HTTP. Two visual
 * state groups carry the flow. Clicking an icon moves HealthCareState to a device state, whose
 * change handler stores the query parameters, and resets SelectedItemState to HistogramState. The
 * blue button then walks SelectedItemState through WaitDeviceConnect and StartAcquisition to
 * DisplayValue or DisplayCurve, sending a devstat request and then a measure request. Replies
 * arrive in StatusCallback and ReadCallback, which pass every UI change to the Dispatcher, while a
 * one-second countdown and the grey button can stop a step and abort the pending request.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.IO;
using System.Xml.Linq;

namespace ralleRix
{
    public partial class HealthRealmControl : UserControl
    {
        /// <summary>
        /// Set by HealthCareState_CurrentStateChanged. ReadCallback reads it to choose how to parse
        /// the measured value, so it must hold the device state that was active when the measure
        /// request was sent.
        /// </summary>
        private VisualState CurrentHealthCareState;
        /// <summary>
        /// Mirrors the SelectedItemState group. BlueBtn, GreyBtn and the timer tick all branch on
        /// it to decide which step of the connect, measure and display sequence is current.
        /// </summary>
        private VisualState CurrentSelectedItemState;
        /// <summary>
        /// Holds only the most recent request, replaced on every send. The timeout and the grey
        /// button abort this one, so an earlier request left running is not reached through it.
        /// </summary>
        private HttpWebRequest CurrentWebRequest;
        /// <summary>
        /// The type, records and user values are spliced unescaped into the query strings. Type and
        /// user come from the device state, and records is set to "1" just before each measure
        /// request.
        /// </summary>
        private string webServiceTypeParameter;
        private string webServiceRecordsParameter;
        private string webServiceUserParameter;
        /// <summary>
        /// Shown in the connecting header. StatusCallback also compares it with "ECG" to choose the
        /// live-curve path instead of a single measurement.
        /// </summary>
        private string selectedDevice;
        private string selectedDeviceUsage;
        /// <summary>
        /// Ticks once a second while a step is pending. CountDownTimerValue holds the seconds left:
        /// 60 for a device check and 120 for a measurement.
        /// </summary>
        private DispatcherTimer CountDownTimer;
        private int CountDownTimerValue;
        /// <summary>
        /// Written by ReadCallback on the response thread and read later inside dispatched lambdas
        /// and the storyboard completion handler, so these fields carry the last result across
        /// threads.
        /// </summary>
        private string UIContentTxt;
        private string UIHeaderTxt;

    
        public HealthRealmControl()
        {
            // Must run first, because every named element and state used below is assigned from
            // the XAML here.
            InitializeComponent();

            // We start in HistogramState
            CurrentSelectedItemState = HistogramState;
            // The handlers are attached before the GoToState calls so that any state change raised
            // here updates the tracking fields. CurrentSelectedItemState is also set directly
            // above, so the blue button works even if no change event is raised.
            HealthCareState.CurrentStateChanged  += new EventHandler<VisualStateChangedEventArgs>(HealthCareState_CurrentStateChanged);
            SelectedItemState.CurrentStateChanged += new EventHandler<VisualStateChangedEventArgs>(SelectedItemState_CurrentStateChanged);

            // Each group takes one state: HistogramState in SelectedItemState and BaseState in
            // HealthCareState. The order matters little because the groups are independent.
            VisualStateManager.GoToState(this, HistogramState.Name, true);
            VisualStateManager.GoToState(this, BaseState.Name, true);

            // A DispatcherTimer raises Tick on the UI thread, so CountDownTimer_Tick can touch
            // elements without the Dispatcher.
            CountDownTimer = new DispatcherTimer();
            // the timer interval is set to one second
            CountDownTimer.Interval = TimeSpan.FromSeconds(1);
            CountDownTimer.Tick += new EventHandler(CountDownTimer_Tick);
            
            // Runs when the start-to-display animation finishes, which lets content be filled in
            // after the transition.
            StartToDisplayStoryBoard.Completed += new EventHandler(StartToDisplayStoryBoard_Completed);
        }

        /// <summary>
        /// Writes UIContentTxt only when the content block is empty, so text that ReadCallback has
        /// already set is left alone. After an error UIContentTxt is "", so nothing visible
        /// changes.
        /// </summary>
        void StartToDisplayStoryBoard_Completed(object sender, EventArgs e)
        {
            // Put the content once the transition is over
            if (AcquisitionContent.Text == "")
            {
                AcquisitionContent.Text = UIContentTxt;
            }
        }

        /// <summary>
        /// Counts down one second per tick. Starting from 60, the sixtieth tick reaches 0 and ends
        /// the step as a timeout. The header changes only while waiting for a device. During a
        /// measurement only the button turns into Retry.
        /// </summary>
        void CountDownTimer_Tick(object sender, EventArgs e)
        {
            // The exact test for zero relies on every start resetting the value to 60 or 120 and
            // on the timer stopping at 0, so the count never goes below zero.
            CountDownTimerValue--;
            timeoutTxtBlk.Text = CountDownTimerValue.ToString()+" sec";
            if (CountDownTimerValue == 0)
            {
                // TimeOut occurs
                ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleX = 0;
                ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleY = 0;
                // Shrinking the indicator's first ScaleTransform to 0 hides it. Stopping the
                // storyboard and the timer ends the animation and the countdown together.
                WaitIndicatorStoryBoard.Stop();
                CountDownTimer.Stop();
                // Making the blue button hit-testable again, with the caption Retry, lets the user
                // restart from the same SelectedItemState branch.
                BlueBtn.IsHitTestVisible = true;
                BlueBtnTxt.Text = "Retry";
                // The pending request is aborted on timeout, so a retry never races it. Only the
                // device-status state gets the "not connected" header.
                CurrentWebRequest.Abort();
                if (CurrentSelectedItemState == WaitDeviceConnect)
                {
                    AcquistitionHeader.Text = "Device not connected. Please connect it and press retry";
                }             
            }
        }

        /// <summary>
        /// This is the only place CurrentSelectedItemState changes after construction, so it always
        /// follows the state group's own current state.
        /// </summary>
        void SelectedItemState_CurrentStateChanged(object sender, VisualStateChangedEventArgs e)
        {
            CurrentSelectedItemState = e.NewState;
        }

        /// <summary>
        /// Maps the new device state to the hub's type code, the fixed user "guest", a display name
        /// and a usage hint. BaseState matches no branch, so the previous device's values stay in
        /// place until another device is picked.
        /// </summary>
        void HealthCareState_CurrentStateChanged(object sender, VisualStateChangedEventArgs e)
        {
            CurrentHealthCareState = e.NewState;
            // SpiroState is mapped to the thermometer. ReadCallback's SpiroState branch parses a
            // temperature to match.
            if (e.NewState == SpiroState)
            {
                webServiceTypeParameter = "HC_THERMOMETER";
                webServiceUserParameter = "guest";
                selectedDevice="thermometer";
                selectedDeviceUsage = "Please take your temperature using the thermometer";
            }
            else if (e.NewState == BloodPressureState)
            {
                webServiceTypeParameter = "HC_BLOOD_PRESSURE";
                webServiceUserParameter = "guest";
                selectedDevice ="blood pressure";
                selectedDeviceUsage = "Please put on the cuff and press the start button of the blood pressure device";
            }
            else if (e.NewState == ECGState)
            {
                webServiceTypeParameter = "HC_ECG";
                webServiceUserParameter = "guest";
                selectedDevice = "ECG";
                selectedDeviceUsage = "Please put on the ECG belt";
            }
            else if (e.NewState == GlucoseState)
            {
                webServiceTypeParameter = "HC_GLUCOSE_METER";
                webServiceUserParameter = "guest";
                selectedDevice = "glucose meter";
                selectedDeviceUsage = "Please insert the blood sample strip in glucometer";
            }
            else if (e.NewState == WeightState)
            {
                // The type codes are sent exactly as written, so they must match what the hub
                // expects, spelling included.
                webServiceTypeParameter = "HC_WEIGTHING_SCALE";
                webServiceUserParameter = "guest";
                selectedDevice = "weight scale";
                selectedDeviceUsage = "Please step on the scale ";
            }
            else if (e.NewState == OxyState)
            {
                webServiceTypeParameter = "HC_OXI_METER";
                webServiceUserParameter = "guest";
                selectedDevice = "oximeter";
                selectedDeviceUsage = "Please insert your finger in the device";
            }
        }

        /// <summary>
        /// Sends the main menu back to its base state and, as the grey button does, cancels the
        /// step in progress and resets this panel to the device list, re-enabling the blue button
        /// in case a request had disabled it.
        /// </summary>
        private void BackButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Reaches the main menu through the application's root visual and its element named
            // MainMenu. The casts use as, so a missing element would surface as a null reference
            // on the next line.
            MainPage MainPage = Application.Current.RootVisual as MainPage;
            jalmeBexRealms localControl = MainPage.FindName("MainMenu") as jalmeBexRealms;
            localControl.GoToBaseState();            
            // Reusing the grey-button handler stops the timer and animation and aborts any pending
            // request before the panel returns to BaseState.
            GreyBtn_MouseLeftButtonDown(sender, e);
        }

        /// <summary>
        /// Loads fixed sample series into the histogram control, then switches states. Each series
        /// is one row: 7 population values, 31 home values and 12 last-weeks values. The three
        /// parameters are passed through unchanged.
        /// </summary>
        private void WeightIco_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            double[] parameters = { 78, 92, 2 };
                        
            // Literals with the f suffix are float values widened to double, so they carry float
            // rounding. For example, 83.9f is not exactly the double 83.9.
            double[,] PopulationHistogram = {{84, 83.9f, 83.7f, 83.9f, 83.8f, 83.8f, 84.1f}};
            double[,] HomeHistogram = {{84, 84, 84.1f, 83.8f, 83.7f, 83.7f, 83.6f, 83.8f, 83.8f, 83.8f, 83.7f, 83.9f, 84, 84.1f, 84.9f, 83.9f, 84, 83.9f, 83.7f, 83.9f, 83.8f, 83.8f, 84.1f, 84, 84, 83.9f, 83.7f, 83.9f, 83.8f, 83.8f, 84.1f}};
            double[,] LastWeeksHistogram = {{82.9f, 82.5f, 82.6f, 83, 83, 83.1f, 83 ,83.2f, 83.2f, 83.6f, 83.9f, 84}};


            histogramControl.HistoInit(PopulationHistogram, HomeHistogram, LastWeeksHistogram, parameters);

            // Going to HistogramState first puts the selected-item flow back at its first step.
            // Then entering the device state fires HealthCareState_CurrentStateChanged, which
            // loads the query parameters the blue button will use.
            VisualStateManager.GoToState(this, HistogramState.Name, true);
            VisualStateManager.GoToState(this, WeightState.Name, true);
            // Marking the event handled stops the click from bubbling to parent elements.
            e.Handled = true;
        }

        private void SpiroIco_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            double[] parameters = { 35, 42, 1 };

            double[,] PopulationHistogram = { { 37.8f, 37.9f, 37.7f, 37.9f, 37.8f, 37.8f, 38.1f } };
            double[,] HomeHistogram = { { 38, 38, 38.1f, 37.8f, 37.7f, 37.7f, 37.6f, 37.8f, 37.8f, 37.8f, 37.7f, 37.9f, 38, 38.1f, 37.9f, 37.9f, 38, 37.9f, 37.7f, 37.9f, 37.8f, 37.8f, 38.1f, 38, 38, 37.9f, 37.7f, 37.9f, 37.8f, 37.8f, 38.1f } };
            double[,] LastWeeksHistogram = { { 37.9f, 37.8f, 37.6f, 38, 38, 38.1f, 37.6f, 38.2f, 38.2f, 37.6f, 37.9f, 38 } };
        

            histogramControl.HistoInit(PopulationHistogram, HomeHistogram, LastWeeksHistogram, parameters);

            VisualStateManager.GoToState(this, HistogramState.Name, true);
            VisualStateManager.GoToState(this, SpiroState.Name, true);
            e.Handled = true;
        }

        private void BloodPressureIco_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            double[] parameters={4,18,2};

            // Blood pressure is the only device with two rows per series, so the histogram control
            // receives two parallel series of 7, 31 and 12 values.
            double[,] PopulationHistogram={{13,13,12,12,12,12,13},{8,7,7,7,8,8,6}};
            double[,] HomeHistogram={{13,13,12,12,12,13,12,13,14,14,13,13,13,13,12,14,13,14,13,13,13,13,14,12,13,13,12,12,12,12,13},{8,7,7,7,8,8,6,7,7,7,9,8,8,6,9,6,8,8,8,8,9,7,9,9,8,7,7,7,8,8,6}};
            double[,] LastWeeksHistogram={{12,12,15,14,13,12,12,10,12,15,12,12},{8,8,10,9,8,8,6,7,8,11,8,8}};


            histogramControl.HistoInit(PopulationHistogram, HomeHistogram, LastWeeksHistogram, parameters);

            VisualStateManager.GoToState(this, HistogramState.Name, true);
            VisualStateManager.GoToState(this, BloodPressureState.Name, true);
            e.Handled = true;
        }

        private void ECGIco_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The ECG series use the same 7, 31 and 12 layout as the others, with wider parameter
            // values.
            double[] parameters = { 40, 250, 30 };

            double[,] PopulationHistogram = { { 80, 81, 80, 76, 81, 83, 78} };
            double[,] HomeHistogram = { { 80, 81, 82, 83, 84, 81, 78, 78, 74, 80, 81, 81, 72, 83, 85, 85, 79, 78, 84, 80, 83, 82, 81, 83, 80, 81, 80, 76, 81, 83, 78 } };
            double[,] LastWeeksHistogram = { { 81, 82, 78, 80, 77, 76, 80, 83, 81, 80, 81, 82 } };


            histogramControl.HistoInit(PopulationHistogram, HomeHistogram, LastWeeksHistogram, parameters);

            VisualStateManager.GoToState(this, HistogramState.Name, true);
            VisualStateManager.GoToState(this, ECGState.Name, true);
            e.Handled = true;
        }

        private void GlucoseIco_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            double[] parameters = { 0.6, 2, 0.2 };

            double[,] PopulationHistogram = { { 0.8f, 0.8f, 0.7f, 0.8f, 0.7f, 0.8f, 0.8f } };
            double[,] HomeHistogram = { { 0.9f, 0.8f, 0.8f, 0.7f, 0.8f, 0.8f, 0.7f, 0.8f, 0.7f, 0.8f, 0.8f, 0.8f, 0.9f, 0.8f, 0.8f, 0.7f, 0.8f, 0.7f, 0.8f, 0.8f, 0.8f, 0.9f, 0.8f, 0.8f, 0.8f, 0.7f, 0.8f, 0.7f, 0.8f, 0.8f, 0.8f } };
            double[,] LastWeeksHistogram = { { 0.8f, 1, 1.2f, 1.1f, 0.9f, 0.8f, 0.8f, 0.7f, 0.8f, 0.9f, 0.8f, 0.8f } };


            histogramControl.HistoInit(PopulationHistogram, HomeHistogram, LastWeeksHistogram, parameters);

            VisualStateManager.GoToState(this, HistogramState.Name, true);
            VisualStateManager.GoToState(this, GlucoseState.Name, true);
            e.Handled = true;
        }


        /// <summary>
        /// No HistoInit call is made here, so the histogram keeps whatever data the previously
        /// chosen device loaded.
        /// </summary>
        private void OxyIco_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            VisualStateManager.GoToState(this, HistogramState.Name, true);
            VisualStateManager.GoToState(this, OxyState.Name, true);
            e.Handled = true;
        }

        /// <summary>
        /// Advances the step held in CurrentSelectedItemState. Each request branch disables the
        /// button, starts the wait animation and the countdown, and sends one asynchronous request.
        /// A state that matches no branch only marks the click handled.
        /// </summary>
        private void BlueBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            if (CurrentSelectedItemState == HistogramState)
            {
                // The first check from the histogram view moves to WaitDeviceConnect and allows 60
                // seconds. The block=TRUE query value is sent as is.
                AcquistitionHeader.Text = "Trying to connect to the " + selectedDevice + " device...";
                CountDownTimerValue = 60;
                timeoutTxtBlk.Text = CountDownTimerValue.ToString() + " sec";

                VisualStateManager.GoToState(this, WaitDeviceConnect.Name, true);
                this.BlueBtn.IsHitTestVisible = false;
                WaitIndicatorStoryBoard.Begin();
                CountDownTimer.Start();

                // The fresh GUID in cachepatch makes each URL unique. The request object is passed
                // as async state so StatusCallback can finish it.
                CurrentWebRequest = (HttpWebRequest)WebRequest.Create(new Uri("http://homehub.example/ui/devstat?type=" + webServiceTypeParameter + "&block=TRUE&cachepatch=" + Guid.NewGuid().ToString()));
                CurrentWebRequest.BeginGetResponse(new AsyncCallback(StatusCallback), CurrentWebRequest);
            }
            else if (CurrentSelectedItemState == WaitDeviceConnect)
            {
                // The retry path stays in WaitDeviceConnect, so no state change happens. The
                // indicator scale is set back to 1 because a timeout or a failed check had shrunk
                // it to 0.
                AcquistitionHeader.Text = "Trying to connect to the " + selectedDevice + " device...";
                CountDownTimerValue = 60;
                timeoutTxtBlk.Text = CountDownTimerValue.ToString() + " sec";
                this.BlueBtn.IsHitTestVisible = false;
                ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleX = 1;
                ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleY = 1;
                WaitIndicatorStoryBoard.Begin();
                CountDownTimer.Start();

                CurrentWebRequest = (HttpWebRequest)WebRequest.Create(new Uri("http://homehub.example/ui/devstat?type=" + webServiceTypeParameter + "&block=TRUE&cachepatch=" + Guid.NewGuid().ToString()));
                CurrentWebRequest.BeginGetResponse(new AsyncCallback(StatusCallback), CurrentWebRequest);
            }
            else if (CurrentSelectedItemState == StartAcquisition)
            {
                // Starts a measurement with a 120-second limit. The reply is routed to
                // ReadCallback rather than StatusCallback.
                AcquistitionHeader.Text = selectedDeviceUsage;
                CountDownTimerValue = 120;
                timeoutTxtBlk.Text = CountDownTimerValue.ToString() + " sec";
                // Start acquisition
                webServiceRecordsParameter = "1";
                CurrentWebRequest = (HttpWebRequest)WebRequest.Create(new Uri("http://homehub.example/ui/measure?type=" + webServiceTypeParameter + "&records=" + webServiceRecordsParameter + "&user=" + webServiceUserParameter + "&cachepatch=" + Guid.NewGuid().ToString()));
                CurrentWebRequest.BeginGetResponse(new AsyncCallback(ReadCallback), CurrentWebRequest);
                this.BlueBtn.IsHitTestVisible = false;
                WaitIndicatorStoryBoard.Begin();
                CountDownTimer.Start();

            }
            else if (CurrentSelectedItemState == DisplayValue ||  CurrentSelectedItemState == DisplayCurve)
            {               
                // Any running ECG curve is stopped before leaving, and the panel returns to the
                // histogram view for another round.
                if (CurrentSelectedItemState == DisplayCurve)
                {
                    ecgControl.stop();
                }
                VisualStateManager.GoToState(this, HistogramState.Name, true);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Cancels the current step from any state. It hides and stops the indicator and the
        /// countdown, then does the cleanup that depends on the state, and finally returns
        /// HealthCareState to BaseState. SelectedItemState is not reset here; the next icon click
        /// moves it back to HistogramState.
        /// </summary>
        private void GreyBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleX = 0;
            ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleY = 0;
            WaitIndicatorStoryBoard.Stop();
            CountDownTimer.Stop();
            if (CurrentSelectedItemState == DisplayCurve)
            {
                ecgControl.stop();
            }
            else if (CurrentSelectedItemState == WaitDeviceConnect || CurrentSelectedItemState == StartAcquisition)
            {
                // A request is pending only while waiting for a device or a measurement. Aborting
                // it makes its callback end with a cancelled request.
                CurrentWebRequest.Abort();
            }
            // The blue button is re-enabled because a pending step may have disabled it.
            this.BlueBtn.IsHitTestVisible = true;
            VisualStateManager.GoToState(this, BaseState.Name, true);
            e.Handled = true;
        }

      
        /// <summary>
        /// Completes a measure request on the response thread, which is why each UI change is
        /// posted through the Dispatcher. The request is recovered from AsyncState, the XML reply
        /// is parsed, and the value is formatted according to CurrentHealthCareState.
        /// </summary>
        private void ReadCallback(IAsyncResult asynchronousResult)
        {

            // This is the request passed to BeginGetResponse. It may no longer be
            // CurrentWebRequest if a newer request has been sent since.
            HttpWebRequest webRequest = (HttpWebRequest)asynchronousResult.AsyncState;

            string result;
            try
            {
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.EndGetResponse(asynchronousResult);
                StreamReader streamReader = new StreamReader(webResponse.GetResponseStream());

                result = streamReader.ReadToEnd();
                webResponse.Close();
            }
            catch (WebException exception)
            {
                // A request that was cancelled or timed out shows nothing; any other failure
                // shows the error below.
                if (exception.Status == WebExceptionStatus.RequestCanceled)
                {
                    return;
                }
                // Substitutes a reply with a nonzero status, so the error branch below runs
                // exactly as if the hub had reported a failure.
                result = "<measure><status>1</status></measure>";
            }
            XDocument xml = XDocument.Parse(result);

            // The first queued UI action stops the indicator and countdown before the result is
            // shown by the later dispatch.
            Dispatcher.BeginInvoke(() =>
            {
                ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleX = 0;
                ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleY = 0;
                WaitIndicatorStoryBoard.Stop();
                CountDownTimer.Stop();
            });

            // A status of 0 means the hub returned a record. Any other value, or a failed
            // request, shows the error header with empty content.
            if ((int)xml.Element("measure").Element("status") == 0)
            {


                // Braces are stripped and the integer is scaled down by ten. For example, a value
                // of {372} gives 372, then 37.2, shown as "37.2 °F". Glucose and weight use the
                // same scaling.
                if (CurrentHealthCareState == SpiroState)
                {
                    // Temperature
                    // Get the value held in the string and convert it to a decimal value
                    string StringValue = ((string)xml.Element("measure").Element("record").Element("value")).Replace("{", "").Replace("}", "");
                    int DecValue = Convert.ToInt32(StringValue);
                    float TemperatureValue = DecValue / 10.0f;
                    UIHeaderTxt = "Acquired data :";
                    UIContentTxt = "Temperature: " + TemperatureValue.ToString("F1") + " °F";
                }
                else if (CurrentHealthCareState == BloodPressureState)
                {
                    // Blood pressure
                    string StringValue = ((string)xml.Element("measure").Element("record").Element("value")).Replace("{", "").Replace("}", "");
                    // The fields are read by position: index 0 is systolic, index 2 is diastolic,
                    // and index 3 divided by 10 in integer arithmetic is the average rate. Index 1
                    // is not used. For example, {120,0,80,725} gives Sys 120, Dia 80 and 72 bpm.
                    string[] splittedValue = StringValue.Split(',');
                    int SysValue = Convert.ToInt32(splittedValue[0]);
                    int DiaValue = Convert.ToInt32(splittedValue[2]);
                    int AvgBPM = Convert.ToInt32(splittedValue[3]) / 10;
                    // The main page's AvgBPMTxt is updated on the UI thread, in addition to this
                    // panel's own content.
                    Dispatcher.BeginInvoke(() =>
                    {
                        MainPage MainPage = Application.Current.RootVisual as MainPage;                       
                        TextBlock AverageBPM = MainPage.FindName("AvgBPMTxt") as TextBlock;    
                        AverageBPM.Text = AvgBPM.ToString()+" bpm";                       
                    });                    
                    UIHeaderTxt = "Acquired data :";
                    UIContentTxt = "Sys: "+SysValue.ToString()+"\nDia: "+DiaValue.ToString();
                }
                else if (CurrentHealthCareState == ECGState)
                {
                    string StringValue = ((string)xml.Element("measure").Element("record").Element("value")).Replace("{", "").Replace("}", "");
                    // The integer rate is stored as a float, so F1 formatting adds one decimal: 72
                    // is shown as "72.0bpm".
                    float AvgHeartRate=Convert.ToInt32(StringValue);
                    Dispatcher.BeginInvoke(() =>
                    {
                        MainPage MainPage = Application.Current.RootVisual as MainPage;
                        TextBlock AverageBPM = MainPage.FindName("AvgBPMTxt") as TextBlock;
                        AverageBPM.Text = AvgHeartRate.ToString() + " bpm";
                    });                  
                    UIHeaderTxt = "Acquired data :";
                    UIContentTxt = "Heart rate: " + AvgHeartRate.ToString("F1") + "bpm";
                }
                else if (CurrentHealthCareState == GlucoseState)
                {
                    // Glucose analysis
                    string StringValue = ((string)xml.Element("measure").Element("record").Element("value")).Replace("{", "").Replace("}", "");
                    int DecValue = Convert.ToInt32(StringValue);
                    float GlucoseValue = DecValue / 10.0f;
                    UIHeaderTxt = "Acquired data :";
                    UIContentTxt = "Glucose: " + GlucoseValue.ToString("F1") + "mmol/l";
                }
                else if (CurrentHealthCareState == WeightState)
                {
                    string StringValue = ((string)xml.Element("measure").Element("record").Element("value")).Replace("{", "").Replace("}", "");
                    int DecValue = Convert.ToInt32(StringValue);
                    float weight= DecValue / 10.0f;
                    // The weight is also copied, to one decimal, into the main page's
                    // LastWeightTxt. For example, {837} shows as 83.7 kg.
                    Dispatcher.BeginInvoke(() =>
                    {
                        MainPage MainPage = Application.Current.RootVisual as MainPage;
                        TextBlock lastWeigth = MainPage.FindName("LastWeightTxt") as TextBlock;
                        lastWeigth.Text = weight.ToString("F1") + " kg";
                    });      
                    UIHeaderTxt = "Acquired data :";
                    UIContentTxt = "Weight: " + weight.ToString("F1") + "Kg";
                }
                else if (CurrentHealthCareState == OxyState)
                {
                    string StringValue = ((string)xml.Element("measure").Element("record").Element("value")).Replace("{", "").Replace("}", "");
                    // Only the first comma field is used as the SpO2 percentage; any further
                    // fields are ignored.
                    string[] splittedValue = StringValue.Split(',');
                    float spo2 = Convert.ToInt32(splittedValue[0]);
                    UIHeaderTxt = "Acquired data :";
                    UIContentTxt = "SpO2: " + spo2.ToString("F1") + " %";
                }
            }
            else
            {
                UIHeaderTxt = "An error occured while getting the data !";
                UIContentTxt = "";
            }
            // Runs after the stop dispatch queued earlier. It shows the header and content taken
            // from the fields set above, moves to DisplayValue and re-enables the blue button.
            Dispatcher.BeginInvoke(() =>
            {
                this.AcquisitionContent.Text = UIContentTxt;
                this.AcquistitionHeader.Text = UIHeaderTxt;

                VisualStateManager.GoToState(this, DisplayValue.Name, true);
                this.BlueBtn.IsHitTestVisible = true;
            });



        }

        /// <summary>
        /// Completes a device-status request on the response thread. Only the first space-separated
        /// token of the status is checked: 0 means the device is connected, and any other number
        /// leads to the Retry path.
        /// </summary>
        private void StatusCallback(IAsyncResult asynchronousResult)
        {
            // As in ReadCallback, the request comes back through AsyncState, which may differ from
            // CurrentWebRequest.
            HttpWebRequest webRequest = (HttpWebRequest)asynchronousResult.AsyncState;

            // Stop the timer and wait indicator
            if (webRequest.HaveResponse)
            {
                string result;
                try
                {
                    HttpWebResponse webResponse = (HttpWebResponse)webRequest.EndGetResponse(asynchronousResult);
                    StreamReader streamReader = new StreamReader(webResponse.GetResponseStream());

                    result = streamReader.ReadToEnd();
                    webResponse.Close();
                }
                catch (WebException)
                {
                    // An error reply counts as a device that is not connected.
                    result = "<devstat><status>1</status></devstat>";
                }
                XDocument xml = XDocument.Parse(result);

                // Stops the indicator and countdown on the UI thread whatever the status turns out
                // to be.
                Dispatcher.BeginInvoke(() =>
                {
                    ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleX = 0;
                    ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleY = 0;
                    WaitIndicatorStoryBoard.Stop();
                    CountDownTimer.Stop();
                });

                string StatusValue = (string)xml.Element("devstat").Element("status");
                string[] StatusSplittedValue = StatusValue.Split(' ');
                // For example, a status of "0 ready" splits into "0" and "ready", and only the 0
                // is compared.
                if (Convert.ToInt32(StatusSplittedValue[0]) == 0)
                {
                    Dispatcher.BeginInvoke(() =>
                    {
                        ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleX = 0;
                        ((ScaleTransform)((TransformGroup)WaitIndicator.RenderTransform).Children[0]).ScaleY = 0;
                        WaitIndicatorStoryBoard.Stop();
                        CountDownTimer.Stop();

                        AcquistitionHeader.Text = selectedDeviceUsage;
                        AcquisitionContent.Text = "";

                        // The ECG device skips the single-measure step. It shows the live curve at
                        // once and leaves the blue button enabled so the user can go back to the
                        // histogram.
                        if (selectedDevice == "ECG")
                        {
                            VisualStateManager.GoToState(this, DisplayCurve.Name, true);
                            ecgControl.start();
                            // Enable Blue btn
                            this.BlueBtn.IsHitTestVisible = true;
                        }
                        else
                        {
                            // Other devices go straight to StartAcquisition and send the measure
                            // request at once, matching the blue button's StartAcquisition branch,
                            // so the user does not need a second press.
                            VisualStateManager.GoToState(this, StartAcquisition.Name, true);
                            AcquistitionHeader.Text = selectedDeviceUsage;
                            CountDownTimerValue = 120;
                            timeoutTxtBlk.Text = CountDownTimerValue.ToString() + " sec";
                            // Start acquisition
                            webServiceRecordsParameter = "1";
                            CurrentWebRequest = (HttpWebRequest)WebRequest.Create(new Uri("http://homehub.example/ui/measure?type=" + webServiceTypeParameter + "&records=" + webServiceRecordsParameter + "&user=" + webServiceUserParameter + "&cachepatch=" + Guid.NewGuid().ToString()));
                            CurrentWebRequest.BeginGetResponse(new AsyncCallback(ReadCallback), CurrentWebRequest);
                            // Disable blue btn
                            this.BlueBtn.IsHitTestVisible = false;
                            WaitIndicatorStoryBoard.Begin();
                            CountDownTimer.Start();
                        }
                    });
                }
                else
                {
                    // The device is not connected: the blue button retries, as after a timeout.
                    Dispatcher.BeginInvoke(() =>
                    {
                        this.BlueBtn.IsHitTestVisible = true;
                        BlueBtnTxt.Text = "Retry";
                        AcquistitionHeader.Text = "Device not connected. Please connect it and press retry";
                    });
                }
            }
        }

        /// <summary>
        /// Asks the main menu to switch to its home realm. The phone and media handlers below do
        /// the same for their realms.
        /// </summary>
        private void HomeBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            MainPage MainPage = Application.Current.RootVisual as MainPage;
            jalmeBexRealms localControl = MainPage.FindName("MainMenu") as jalmeBexRealms;
            localControl.GoToHomeRealmChoosenState();
            e.Handled = true;
        }

        private void PhoneBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainPage MainPage = Application.Current.RootVisual as MainPage;
            jalmeBexRealms localControl = MainPage.FindName("MainMenu") as jalmeBexRealms;
            localControl.GoToPhoneRealmChoosenState();
            e.Handled = true;
        }

        private void MediaBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainPage MainPage = Application.Current.RootVisual as MainPage;
            jalmeBexRealms localControl = MainPage.FindName("MainMenu") as jalmeBexRealms;
            localControl.GoToMediaRealmChoosenState();
            e.Handled = true;
        }

    }
}
