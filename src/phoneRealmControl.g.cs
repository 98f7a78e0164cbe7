#pragma warning disable 1591

namespace ralleRix {
    
    
    /// <summary>
    /// phoneRealmControl
    /// </summary>
    public partial class phoneRealmControl : System.Windows.Controls.UserControl {
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/ralleRix;component/phoneRealmControl.xaml", System.UriKind.Relative));
        }
    }
}

#pragma warning restore 1591