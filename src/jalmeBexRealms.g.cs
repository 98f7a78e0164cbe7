#pragma warning disable 1591

namespace ralleRix {
    
    
    /// <summary>
    /// jalmeBexRealms
    /// </summary>
    public partial class jalmeBexRealms : System.Windows.Controls.UserControl {
        
        internal System.Windows.VisualState BaseState;

        internal System.Windows.VisualState HomeRealmChoosen;

        internal System.Windows.VisualState PhoneRealmChoosen;

        internal System.Windows.VisualState MediaRealmChoosen;

        internal System.Windows.VisualState HealthRealmChoosen;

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
            System.Windows.Application.LoadComponent(this, new System.Uri("/ralleRix;component/jalmeBexRealms.xaml", System.UriKind.Relative));
            this.BaseState = ((System.Windows.VisualState)(this.FindName("BaseState")));
            this.HomeRealmChoosen = ((System.Windows.VisualState)(this.FindName("HomeRealmChoosen")));
            this.PhoneRealmChoosen = ((System.Windows.VisualState)(this.FindName("PhoneRealmChoosen")));
            this.MediaRealmChoosen = ((System.Windows.VisualState)(this.FindName("MediaRealmChoosen")));
            this.HealthRealmChoosen = ((System.Windows.VisualState)(this.FindName("HealthRealmChoosen")));
        }
    }
}

#pragma warning restore 1591