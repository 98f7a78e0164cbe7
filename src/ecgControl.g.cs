#pragma warning disable 1591

namespace ralleRix {
    
    
    /// <summary>
    /// ecgControl
    /// </summary>
    public partial class ecgControl : System.Windows.Controls.UserControl {
        
        internal System.Windows.Shapes.Path ecgpath1;

        internal System.Windows.Shapes.Path ecgpath2;

        internal System.Windows.Controls.Canvas ecgdot;

        internal System.Windows.Controls.TextBlock bpmTextBlock;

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
            System.Windows.Application.LoadComponent(this, new System.Uri("/ralleRix;component/ecgControl.xaml", System.UriKind.Relative));
            this.ecgpath1 = ((System.Windows.Shapes.Path)(this.FindName("ecgpath1")));
            this.ecgpath2 = ((System.Windows.Shapes.Path)(this.FindName("ecgpath2")));
            this.ecgdot = ((System.Windows.Controls.Canvas)(this.FindName("ecgdot")));
            this.bpmTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("bpmTextBlock")));
        }
    }
}

#pragma warning restore 1591