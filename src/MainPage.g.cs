#pragma warning disable 1591

namespace ralleRix {
    
    
    /// <summary>
    /// MainPage
    /// </summary>
    public partial class MainPage : System.Windows.Controls.UserControl {
        
        internal System.Windows.Controls.TextBlock DateTxt;

        internal System.Windows.Controls.TextBlock TimeTxt;

        internal System.Windows.Controls.Canvas PanicCanvas;

        internal System.Windows.Controls.TextBlock PanicText;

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
            System.Windows.Application.LoadComponent(this, new System.Uri("/ralleRix;component/MainPage.xaml", System.UriKind.Relative));
            this.DateTxt = ((System.Windows.Controls.TextBlock)(this.FindName("DateTxt")));
            this.TimeTxt = ((System.Windows.Controls.TextBlock)(this.FindName("TimeTxt")));
            this.PanicCanvas = ((System.Windows.Controls.Canvas)(this.FindName("PanicCanvas")));
            this.PanicText = ((System.Windows.Controls.TextBlock)(this.FindName("PanicText")));
        }
    }
}

#pragma warning restore 1591