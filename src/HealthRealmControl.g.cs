#pragma warning disable 1591

namespace ralleRix {
    
    
    /// <summary>
    /// HealthRealmControl
    /// </summary>
    public partial class HealthRealmControl : System.Windows.Controls.UserControl {
        
        internal System.Windows.Media.Animation.Storyboard WaitIndicatorStoryBoard;

        internal System.Windows.Controls.Grid LayoutRoot;

        internal System.Windows.VisualStateGroup HealthCareStateTransition;

        internal System.Windows.VisualState BaseState_To_WeightState;

        internal System.Windows.VisualState WeightState_To_BaseState;

        internal System.Windows.VisualState BaseState_To_SpiroState;

        internal System.Windows.VisualState BaseState_To_BloodPressureState;

        internal System.Windows.VisualState BaseState_To_ECGState;

        internal System.Windows.VisualState BaseState_To_GlucoseState;

        internal System.Windows.VisualState BaseState_To_OxyState;

        internal System.Windows.VisualState SpiroState_To_BaseState;

        internal System.Windows.VisualState BloodPressureState_To_BaseState;

        internal System.Windows.VisualState ECGState_To_BaseState;

        internal System.Windows.VisualState GlucoseState_To_BaseState;

        internal System.Windows.VisualState OxyState_To_BaseState;

        internal System.Windows.VisualStateGroup SelectedItemStateTransition;

        internal System.Windows.VisualState HistogramState_To_WaitDeviceConnect;

        internal System.Windows.VisualState WaitDeviceConnect_To_StartAcquisition;

        internal System.Windows.VisualState StartAcquisition_To_DisplayValue;

        internal System.Windows.VisualState DisplayValue_To_HistogramState;

        internal System.Windows.VisualStateGroup HealthCareState;

        internal System.Windows.VisualState BaseState;

        internal System.Windows.VisualState SpiroState;

        internal System.Windows.VisualState BloodPressureState;

        internal System.Windows.VisualState ECGState;

        internal System.Windows.VisualState GlucoseState;

        internal System.Windows.VisualState WeightState;

        internal System.Windows.VisualState OxyState;

        internal System.Windows.VisualStateGroup SelectedItemState;

        internal System.Windows.Media.Animation.Storyboard StartToDisplayStoryBoard;

        internal System.Windows.VisualState WaitDeviceConnect;

        internal System.Windows.VisualState StartAcquisition;

        internal System.Windows.VisualState DisplayValue;

        internal System.Windows.VisualState HistogramState;

        internal System.Windows.VisualState DisplayCurve;

        internal System.Windows.Controls.Grid HealthRealm;

        internal System.Windows.Controls.Image SpiroIco;

        internal System.Windows.Controls.Image BloodPressureIco;

        internal System.Windows.Controls.Image ECGIco;

        internal System.Windows.Controls.Image GlucoseIco;

        internal System.Windows.Controls.Image WeightIco;

        internal System.Windows.Controls.Image OxyIco;

        internal System.Windows.Controls.Border border;

        internal System.Windows.Controls.Canvas WaitIndicator;

        internal System.Windows.Controls.TextBlock timeoutTxtBlk;

        internal System.Windows.Shapes.Ellipse e1;

        internal System.Windows.Shapes.Ellipse e2;

        internal System.Windows.Shapes.Ellipse e3;

        internal System.Windows.Shapes.Ellipse e4;

        internal System.Windows.Shapes.Ellipse e5;

        internal System.Windows.Shapes.Ellipse e6;

        internal System.Windows.Shapes.Ellipse e7;

        internal System.Windows.Shapes.Ellipse e8;

        internal System.Windows.Shapes.Ellipse e9;

        internal System.Windows.Shapes.Ellipse e10;

        internal System.Windows.Shapes.Ellipse e11;

        internal System.Windows.Shapes.Ellipse e12;

        internal System.Windows.Controls.Grid Acquisition;

        internal System.Windows.Controls.TextBlock AcquistitionHeader;

        internal System.Windows.Controls.TextBlock AcquisitionContent;

        internal ecgControl ecgControl;

        internal HistogramControl histogramControl;

        internal System.Windows.Controls.Border border1;

        internal System.Windows.Controls.Canvas BlueBtn;

        internal System.Windows.Controls.Image BlueBtnImg;

        internal System.Windows.Controls.TextBlock BlueBtnTxt;

        internal System.Windows.Controls.Border border2;

        internal System.Windows.Controls.Canvas GreyBtn;

        internal System.Windows.Controls.Image GreyBtnImg;

        internal System.Windows.Controls.TextBlock GreyBtnTxt;

        internal System.Windows.Controls.Image HomeBtn;

        internal System.Windows.Controls.Image PhoneBtn;

        internal System.Windows.Controls.Image MediaBtn;

        internal System.Windows.Controls.Image BackButton;

        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/ralleRix;component/HealthRealmControl.xaml", System.UriKind.Relative));
            this.WaitIndicatorStoryBoard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("WaitIndicatorStoryBoard")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.HealthCareStateTransition = ((System.Windows.VisualStateGroup)(this.FindName("HealthCareStateTransition")));
            this.BaseState_To_WeightState = ((System.Windows.VisualState)(this.FindName("BaseState_To_WeightState")));
            this.WeightState_To_BaseState = ((System.Windows.VisualState)(this.FindName("WeightState_To_BaseState")));
            this.BaseState_To_SpiroState = ((System.Windows.VisualState)(this.FindName("BaseState_To_SpiroState")));
            this.BaseState_To_BloodPressureState = ((System.Windows.VisualState)(this.FindName("BaseState_To_BloodPressureState")));
            this.BaseState_To_ECGState = ((System.Windows.VisualState)(this.FindName("BaseState_To_ECGState")));
            this.BaseState_To_GlucoseState = ((System.Windows.VisualState)(this.FindName("BaseState_To_GlucoseState")));
            this.BaseState_To_OxyState = ((System.Windows.VisualState)(this.FindName("BaseState_To_OxyState")));
            this.SpiroState_To_BaseState = ((System.Windows.VisualState)(this.FindName("SpiroState_To_BaseState")));
            this.BloodPressureState_To_BaseState = ((System.Windows.VisualState)(this.FindName("BloodPressureState_To_BaseState")));
            this.ECGState_To_BaseState = ((System.Windows.VisualState)(this.FindName("ECGState_To_BaseState")));
            this.GlucoseState_To_BaseState = ((System.Windows.VisualState)(this.FindName("GlucoseState_To_BaseState")));
            this.OxyState_To_BaseState = ((System.Windows.VisualState)(this.FindName("OxyState_To_BaseState")));
            this.SelectedItemStateTransition = ((System.Windows.VisualStateGroup)(this.FindName("SelectedItemStateTransition")));
            this.HistogramState_To_WaitDeviceConnect = ((System.Windows.VisualState)(this.FindName("HistogramState_To_WaitDeviceConnect")));
            this.WaitDeviceConnect_To_StartAcquisition = ((System.Windows.VisualState)(this.FindName("WaitDeviceConnect_To_StartAcquisition")));
            this.StartAcquisition_To_DisplayValue = ((System.Windows.VisualState)(this.FindName("StartAcquisition_To_DisplayValue")));
            this.DisplayValue_To_HistogramState = ((System.Windows.VisualState)(this.FindName("DisplayValue_To_HistogramState")));
            this.HealthCareState = ((System.Windows.VisualStateGroup)(this.FindName("HealthCareState")));
            this.BaseState = ((System.Windows.VisualState)(this.FindName("BaseState")));
            this.SpiroState = ((System.Windows.VisualState)(this.FindName("SpiroState")));
            this.BloodPressureState = ((System.Windows.VisualState)(this.FindName("BloodPressureState")));
            this.ECGState = ((System.Windows.VisualState)(this.FindName("ECGState")));
            this.GlucoseState = ((System.Windows.VisualState)(this.FindName("GlucoseState")));
            this.WeightState = ((System.Windows.VisualState)(this.FindName("WeightState")));
            this.OxyState = ((System.Windows.VisualState)(this.FindName("OxyState")));
            this.SelectedItemState = ((System.Windows.VisualStateGroup)(this.FindName("SelectedItemState")));
            this.StartToDisplayStoryBoard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("StartToDisplayStoryBoard")));
            this.WaitDeviceConnect = ((System.Windows.VisualState)(this.FindName("WaitDeviceConnect")));
            this.StartAcquisition = ((System.Windows.VisualState)(this.FindName("StartAcquisition")));
            this.DisplayValue = ((System.Windows.VisualState)(this.FindName("DisplayValue")));
            this.HistogramState = ((System.Windows.VisualState)(this.FindName("HistogramState")));
            this.DisplayCurve = ((System.Windows.VisualState)(this.FindName("DisplayCurve")));
            this.HealthRealm = ((System.Windows.Controls.Grid)(this.FindName("HealthRealm")));
            this.SpiroIco = ((System.Windows.Controls.Image)(this.FindName("SpiroIco")));
            this.BloodPressureIco = ((System.Windows.Controls.Image)(this.FindName("BloodPressureIco")));
            this.ECGIco = ((System.Windows.Controls.Image)(this.FindName("ECGIco")));
            this.GlucoseIco = ((System.Windows.Controls.Image)(this.FindName("GlucoseIco")));
            this.WeightIco = ((System.Windows.Controls.Image)(this.FindName("WeightIco")));
            this.OxyIco = ((System.Windows.Controls.Image)(this.FindName("OxyIco")));
            this.border = ((System.Windows.Controls.Border)(this.FindName("border")));
            this.WaitIndicator = ((System.Windows.Controls.Canvas)(this.FindName("WaitIndicator")));
            this.timeoutTxtBlk = ((System.Windows.Controls.TextBlock)(this.FindName("timeoutTxtBlk")));
            this.e1 = ((System.Windows.Shapes.Ellipse)(this.FindName("e1")));
            this.e2 = ((System.Windows.Shapes.Ellipse)(this.FindName("e2")));
            this.e3 = ((System.Windows.Shapes.Ellipse)(this.FindName("e3")));
            this.e4 = ((System.Windows.Shapes.Ellipse)(this.FindName("e4")));
            this.e5 = ((System.Windows.Shapes.Ellipse)(this.FindName("e5")));
            this.e6 = ((System.Windows.Shapes.Ellipse)(this.FindName("e6")));
            this.e7 = ((System.Windows.Shapes.Ellipse)(this.FindName("e7")));
            this.e8 = ((System.Windows.Shapes.Ellipse)(this.FindName("e8")));
            this.e9 = ((System.Windows.Shapes.Ellipse)(this.FindName("e9")));
            this.e10 = ((System.Windows.Shapes.Ellipse)(this.FindName("e10")));
            this.e11 = ((System.Windows.Shapes.Ellipse)(this.FindName("e11")));
            this.e12 = ((System.Windows.Shapes.Ellipse)(this.FindName("e12")));
            this.Acquisition = ((System.Windows.Controls.Grid)(this.FindName("Acquisition")));
            this.AcquistitionHeader = ((System.Windows.Controls.TextBlock)(this.FindName("AcquistitionHeader")));
            this.AcquisitionContent = ((System.Windows.Controls.TextBlock)(this.FindName("AcquisitionContent")));
            this.ecgControl = ((ecgControl)(this.FindName("ecgControl")));
            this.histogramControl = ((HistogramControl)(this.FindName("histogramControl")));
            this.border1 = ((System.Windows.Controls.Border)(this.FindName("border1")));
            this.BlueBtn = ((System.Windows.Controls.Canvas)(this.FindName("BlueBtn")));
            this.BlueBtnImg = ((System.Windows.Controls.Image)(this.FindName("BlueBtnImg")));
            this.BlueBtnTxt = ((System.Windows.Controls.TextBlock)(this.FindName("BlueBtnTxt")));
            this.border2 = ((System.Windows.Controls.Border)(this.FindName("border2")));
            this.GreyBtn = ((System.Windows.Controls.Canvas)(this.FindName("GreyBtn")));
            this.GreyBtnImg = ((System.Windows.Controls.Image)(this.FindName("GreyBtnImg")));
            this.GreyBtnTxt = ((System.Windows.Controls.TextBlock)(this.FindName("GreyBtnTxt")));
            this.HomeBtn = ((System.Windows.Controls.Image)(this.FindName("HomeBtn")));
            this.PhoneBtn = ((System.Windows.Controls.Image)(this.FindName("PhoneBtn")));
            this.MediaBtn = ((System.Windows.Controls.Image)(this.FindName("MediaBtn")));
            this.BackButton = ((System.Windows.Controls.Image)(this.FindName("BackButton")));
        }
    }
}

#pragma warning restore 1591
