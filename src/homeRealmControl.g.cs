#pragma warning disable 1591

namespace ralleRix {
    
    
    /// <summary>
    /// homeRealmControl
    /// </summary>
    public partial class homeRealmControl : System.Windows.Controls.UserControl {
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/ralleRix;component/homeRealmControl.xaml", System.UriKind.Relative));
        }
    }
}

#pragma warning restore 1591