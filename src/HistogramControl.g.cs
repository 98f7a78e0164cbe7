#pragma warning disable 1591

namespace ralleRix {
    
    
    /// <summary>
    /// HistogramControl
    /// </summary>
    public partial class HistogramControl : System.Windows.Controls.UserControl {
        
        internal System.Windows.Media.Animation.Storyboard FromBaseStateToWeekState;

        internal System.Windows.Media.Animation.Storyboard FromWeekStateToBaseState;

        internal System.Windows.Media.Animation.Storyboard FromBaseStateToMonthState;

        internal System.Windows.Media.Animation.Storyboard FromMonthStateToBaseState;

        internal System.Windows.Media.Animation.Storyboard FromBaseStateToYearState;

        internal System.Windows.Media.Animation.Storyboard FromYearStateToBaseState;

        internal System.Windows.VisualState BaseState;

        internal System.Windows.VisualState WeekState;

        internal System.Windows.VisualState MonthState;

        internal System.Windows.VisualState YearState;

        internal System.Windows.Shapes.Path weekLine2;

        internal System.Windows.Shapes.Ellipse Mon2;

        internal System.Windows.Shapes.Ellipse Tue2;

        internal System.Windows.Shapes.Ellipse Wed2;

        internal System.Windows.Shapes.Ellipse Thu2;

        internal System.Windows.Shapes.Ellipse Fri2;

        internal System.Windows.Shapes.Ellipse Sat2;

        internal System.Windows.Shapes.Ellipse Sun2;

        internal System.Windows.Shapes.Path monthLine2;

        internal System.Windows.Controls.Image Jan1;

        internal System.Windows.Controls.Image Jan2;

        internal System.Windows.Controls.Image Feb2;

        internal System.Windows.Controls.Image Mar2;

        internal System.Windows.Controls.Image Apr2;

        internal System.Windows.Controls.Image May2;

        internal System.Windows.Controls.Image Jun2;

        internal System.Windows.Controls.Image Jul2;

        internal System.Windows.Controls.Image Aug2;

        internal System.Windows.Controls.Image Sep2;

        internal System.Windows.Controls.Image Oct2;

        internal System.Windows.Controls.Image Nov2;

        internal System.Windows.Controls.Image Dec2;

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
            System.Windows.Application.LoadComponent(this, new System.Uri("/ralleRix;component/HistogramControl.xaml", System.UriKind.Relative));
            this.FromBaseStateToWeekState = ((System.Windows.Media.Animation.Storyboard)(this.FindName("FromBaseStateToWeekState")));
            this.FromWeekStateToBaseState = ((System.Windows.Media.Animation.Storyboard)(this.FindName("FromWeekStateToBaseState")));
            this.FromBaseStateToMonthState = ((System.Windows.Media.Animation.Storyboard)(this.FindName("FromBaseStateToMonthState")));
            this.FromMonthStateToBaseState = ((System.Windows.Media.Animation.Storyboard)(this.FindName("FromMonthStateToBaseState")));
            this.FromBaseStateToYearState = ((System.Windows.Media.Animation.Storyboard)(this.FindName("FromBaseStateToYearState")));
            this.FromYearStateToBaseState = ((System.Windows.Media.Animation.Storyboard)(this.FindName("FromYearStateToBaseState")));
            this.BaseState = ((System.Windows.VisualState)(this.FindName("BaseState")));
            this.WeekState = ((System.Windows.VisualState)(this.FindName("WeekState")));
            this.MonthState = ((System.Windows.VisualState)(this.FindName("MonthState")));
            this.YearState = ((System.Windows.VisualState)(this.FindName("YearState")));
            this.weekLine2 = ((System.Windows.Shapes.Path)(this.FindName("weekLine2")));
            this.Mon2 = ((System.Windows.Shapes.Ellipse)(this.FindName("Mon2")));
            this.Tue2 = ((System.Windows.Shapes.Ellipse)(this.FindName("Tue2")));
            this.Wed2 = ((System.Windows.Shapes.Ellipse)(this.FindName("Wed2")));
            this.Thu2 = ((System.Windows.Shapes.Ellipse)(this.FindName("Thu2")));
            this.Fri2 = ((System.Windows.Shapes.Ellipse)(this.FindName("Fri2")));
            this.Sat2 = ((System.Windows.Shapes.Ellipse)(this.FindName("Sat2")));
            this.Sun2 = ((System.Windows.Shapes.Ellipse)(this.FindName("Sun2")));
            this.monthLine2 = ((System.Windows.Shapes.Path)(this.FindName("monthLine2")));
            this.Jan1 = ((System.Windows.Controls.Image)(this.FindName("Jan1")));
            this.Jan2 = ((System.Windows.Controls.Image)(this.FindName("Jan2")));
            this.Feb2 = ((System.Windows.Controls.Image)(this.FindName("Feb2")));
            this.Mar2 = ((System.Windows.Controls.Image)(this.FindName("Mar2")));
            this.Apr2 = ((System.Windows.Controls.Image)(this.FindName("Apr2")));
            this.May2 = ((System.Windows.Controls.Image)(this.FindName("May2")));
            this.Jun2 = ((System.Windows.Controls.Image)(this.FindName("Jun2")));
            this.Jul2 = ((System.Windows.Controls.Image)(this.FindName("Jul2")));
            this.Aug2 = ((System.Windows.Controls.Image)(this.FindName("Aug2")));
            this.Sep2 = ((System.Windows.Controls.Image)(this.FindName("Sep2")));
            this.Oct2 = ((System.Windows.Controls.Image)(this.FindName("Oct2")));
            this.Nov2 = ((System.Windows.Controls.Image)(this.FindName("Nov2")));
            this.Dec2 = ((System.Windows.Controls.Image)(this.FindName("Dec2")));
        }
    }
}

#pragma warning restore 1591