/*
 * Draws one or two data series in three views: a week chart of seven dots joined by a line, a
 * month chart of 31 dots joined by a line, and a year chart of twelve bars. Storyboards switch
 * between the views. HistoInit stores the arrays and positions every series element. It also
 * writes the same positions into the keyframes of the storyboards that animate into each view and
 * back to the base state. The week, month and year buttons set NextState and call GoToNextState;
 * from a chart view the control first returns to the base state, and the Completed handler of that
 * return storyboard then opens the chosen view. HistoInit ends by opening the week view.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace ralleRix
{
    public partial class HistogramControl : UserControl
    {
        /// <summary>
        /// Number of series, taken in HistoInit from the row count of weekValue; below two, the
        /// elements of the second series are hidden.
        /// </summary>
        private int numberOfHisto=1;
        /// <summary>
        /// Hold the arrays passed to HistoInit. Rows are series and columns are the seven weekdays,
        /// 31 days or 12 months. The fields keep references to the caller's arrays.
        /// </summary>
        private double[,] weekValue;
        private double[,] monthValue;
        private double[,] yearValue;
        /// <summary>
        /// Laid out as {Minimum, Maximum, Interval}. Maximum sets the value drawn at the top of the
        /// plot and Interval the value step per 33 pixels. Minimum is used only for the axis
        /// labels.
        /// </summary>
        private double[] histoParam;
        #region state machine
        /// <summary>
        /// View codes shared by both properties: 0 base state, 1 week, 2 month, 3 year. NextState
        /// is the view asked for by the last tap, and CurrentState is the view shown or being
        /// animated into.
        /// </summary>
        int NextState { get; set; }
        int CurrentState { get; set; }
        #endregion
        #region constructor and event functions

        public HistogramControl()
        {
            InitializeComponent();
            // The three return-to-base storyboards share one Completed handler, which reads
            // NextState to choose the view that follows.
            FromWeekStateToBaseState.Completed += new EventHandler(xxxToBaseStateStoryBoard_Completed);
            FromMonthStateToBaseState.Completed += new EventHandler(xxxToBaseStateStoryBoard_Completed);
            FromYearStateToBaseState.Completed += new EventHandler(xxxToBaseStateStoryBoard_Completed);
            numberOfHisto = 1;
        }

        /// <summary>
        /// Each button handler only records its view code and starts the switch; marking the event
        /// handled stops it from bubbling to parent elements. Tapping the view already shown, such
        /// as week while CurrentState is 1, still returns to the base state and then replays the
        /// week animation.
        /// </summary>
        private void weekBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NextState = 1;
            GoToNextState();
            e.Handled = true;
        }

        private void monthBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NextState = 2;
            GoToNextState();
            e.Handled = true;
        }

        private void yearBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NextState = 3;
            GoToNextState();
            e.Handled = true;
        }

        /// <summary>
        /// Runs when a return-to-base storyboard finishes, or at once in the base state, and opens
        /// the view chosen by the last tap. Any other NextState value leaves the chart in the base
        /// state with CurrentState at 0.
        /// </summary>
        private void xxxToBaseStateStoryBoard_Completed(object sender, EventArgs e)
        {
            switch (NextState)
            {
                case 1:
                    VisualStateManager.GoToState(this, WeekState.Name, true);
                    CurrentState = 1;
                    break;
                case 2:
                    VisualStateManager.GoToState(this, MonthState.Name, true);
                    CurrentState = 2;
                    break;
                case 3:
                    VisualStateManager.GoToState(this, YearState.Name, true);
                    CurrentState = 3;
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region private functions

        private void GoToNextState()
        {
            // From the base state the view in NextState is shown directly. From any other view
            // the chart first animates to the base state, and the view in NextState opens only
            // when that storyboard completes.
            if (CurrentState == 0)
            {
                xxxToBaseStateStoryBoard_Completed(this, EventArgs.Empty);
            }
            else
            {
                // CurrentState is reset here, before the return animation finishes, so a new tap
                // during that animation takes the direct branch above.
                VisualStateManager.GoToState(this, BaseState.Name, true);
                CurrentState = 0;
            }
        }
        #endregion

        #region public functions
        /// <summary>
        /// jalmeBex histoControl initialization
        /// </summary>
        /// <param name="weekValue">week Value array[numberOfMeasures,7]</param>
        /// <param name="monthValue">month Value array[numberOfMeasures,31]</param>
        /// <param name="yearValue">year Value array[numberOfMeasures,12]</param>
        /// <param name="histoParam">{Minimum,Maximum,Interval}</param>
        public void HistoInit(double[,] weekValue, double[,] monthValue, double[,] yearValue, double[] histoParam)
        {
            InitializeComponent();
            this.weekValue = weekValue;
            this.monthValue = monthValue;
            this.yearValue = yearValue;
            this.histoParam = histoParam;
            double opa = 0;
            // NextState 1 with CurrentState 0 makes the GoToNextState call at the end open the
            // week view directly, with no return animation.
            NextState = 1;
            CurrentState = 0;
            // Labels ab1 to ab7 read Minimum, Minimum + Interval, and so on up to Minimum + 6 ×
            // Interval; with {0, 60, 10} they show 0, 10, 20 … 60.
            for (int i = 0; i < 7; i++)
            {
                ((TextBlock)(this.FindName(string.Format("ab{0}", i + 1)))).Text = (histoParam[0] + i * histoParam[2]).ToString();
            }

            // Length counts every element of a two-dimensional array, so a [2,7] array gives 14 /
            // 7 = 2 series; the week array needs exactly seven columns for this count to equal its
            // row count.
            numberOfHisto = weekValue.Length / 7;
            // With one series, each element with suffix 2 on the week, month and year charts gets
            // opacity 0, so only series 1 shows.
            opa = (numberOfHisto < 2) ? 0 : 100;
            weekLine2.Opacity = opa;
            monthLine2.Opacity = opa;
            Mon2.Opacity = opa;
            Tue2.Opacity = opa;
            Wed2.Opacity = opa;
            Thu2.Opacity = opa;
            Fri2.Opacity = opa;
            Sat2.Opacity = opa;
            Sun2.Opacity = opa;
            Jan2.Opacity = opa;
            Feb2.Opacity = opa;
            Mar2.Opacity = opa;
            Apr2.Opacity = opa;
            May2.Opacity = opa;
            Jun2.Opacity = opa;
            Jul2.Opacity = opa;
            Aug2.Opacity = opa;
            Sep2.Opacity = opa;
            Oct2.Opacity = opa;
            Nov2.Opacity = opa;
            Dec2.Opacity = opa;
            // The 31 month dots of series 2 are named d1_2 to d31_2.
            for (int i = 0; i < 31; i++)
            {
                ((Ellipse)this.FindName(string.Format("d{0}_2",i+1))).Opacity = opa;
            }

            // For each series i, the elements named with suffix i + 1 are looked up. Each
            // storyboard is addressed by a fixed block per series that starts at i times the block
            // size. The week block has 14 children (seven dot tops, then seven line points), the
            // month block 62 (31 dot tops, then 31 line points) and the year block 12 (one bar
            // scale per month). The names and children must exist for every row, or the casts and
            // calls below fail.
            for (int i = 0; i < numberOfHisto; i++)
            {
                #region //declare
                Ellipse Mon = (Ellipse)this.FindName(string.Format("Mon{0}", i + 1));
                Ellipse Tue = (Ellipse)this.FindName(string.Format("Tue{0}", i + 1));
                Ellipse Wed = (Ellipse)this.FindName(string.Format("Wed{0}", i + 1));
                Ellipse Thu = (Ellipse)this.FindName(string.Format("Thu{0}", i + 1));
                Ellipse Fri = (Ellipse)this.FindName(string.Format("Fri{0}", i + 1));
                Ellipse Sat = (Ellipse)this.FindName(string.Format("Sat{0}", i + 1));
                Ellipse Sun = (Ellipse)this.FindName(string.Format("Sun{0}", i + 1));
                // weekLine has a start point and six line segments; the code below places them at
                // x = 11, 77, 143, … 407, 66 pixels apart, one per weekday, each with the y of the
                // matching dot.
                Path weekLine = (Path)this.FindName(string.Format("weekLine{0}", i + 1));

                // monthLine has a start point and 30 line segments, one point per day.
                Path monthLine = (Path)this.FindName(string.Format("monthLine{0}", i + 1));

                Image Jan = (Image)Jan1.FindName(string.Format("Jan{0}", i + 1));
                Image Feb = (Image)this.FindName(string.Format("Feb{0}", i + 1));
                Image Mar = (Image)this.FindName(string.Format("Mar{0}", i + 1));
                Image Apr = (Image)this.FindName(string.Format("Apr{0}", i + 1));
                Image May = (Image)this.FindName(string.Format("May{0}", i + 1));
                Image Jun = (Image)this.FindName(string.Format("Jun{0}", i + 1));
                Image Jul = (Image)this.FindName(string.Format("Jul{0}", i + 1));
                Image Aug = (Image)this.FindName(string.Format("Aug{0}", i + 1));
                Image Sep = (Image)this.FindName(string.Format("Sep{0}", i + 1));
                Image Oct = (Image)this.FindName(string.Format("Oct{0}", i + 1));
                Image Nov = (Image)this.FindName(string.Format("Nov{0}", i + 1));
                Image Dec = (Image)this.FindName(string.Format("Dec{0}", i + 1));
                #endregion
                //week
                Canvas.SetTop(Mon, ((histoParam[1] - weekValue[i, 0]) * 33.0 / histoParam[2]) - 5);
                // Every vertical position uses y = (Maximum - value) * 33 / Interval, measured
                // down from the top, where a value equal to Maximum sits. With Maximum 60,
                // Interval 10 and value 40, y = 20 * 33 / 10 = 66. Week dot tops subtract 5 from y
                // and month dot tops 3, while line points use y unchanged.
                Canvas.SetTop(Tue, ((histoParam[1] - weekValue[i, 1]) * 33.0 / histoParam[2]) - 5);
                Canvas.SetTop(Wed, ((histoParam[1] - weekValue[i, 2]) * 33.0 / histoParam[2]) - 5);
                Canvas.SetTop(Thu, ((histoParam[1] - weekValue[i, 3]) * 33.0 / histoParam[2]) - 5);
                Canvas.SetTop(Fri, ((histoParam[1] - weekValue[i, 4]) * 33.0 / histoParam[2]) - 5);
                Canvas.SetTop(Sat, ((histoParam[1] - weekValue[i, 5]) * 33.0 / histoParam[2]) - 5);
                Canvas.SetTop(Sun, ((histoParam[1] - weekValue[i, 6]) * 33.0 / histoParam[2]) - 5);

                ((PathGeometry)weekLine.Data).Figures[0].StartPoint = new Point(11, ((histoParam[1] - weekValue[i, 0]) * 33.0 / histoParam[2]));
                ((LineSegment)((PathGeometry)weekLine.Data).Figures[0].Segments[0]).Point = new Point(77, ((histoParam[1] - weekValue[i, 1]) * 33.0 / histoParam[2]));
                ((LineSegment)((PathGeometry)weekLine.Data).Figures[0].Segments[1]).Point = new Point(143, ((histoParam[1] - weekValue[i, 2]) * 33.0 / histoParam[2]));
                ((LineSegment)((PathGeometry)weekLine.Data).Figures[0].Segments[2]).Point = new Point(209, ((histoParam[1] - weekValue[i, 3]) * 33.0 / histoParam[2]));
                ((LineSegment)((PathGeometry)weekLine.Data).Figures[0].Segments[3]).Point = new Point(275, ((histoParam[1] - weekValue[i, 4]) * 33.0 / histoParam[2]));
                ((LineSegment)((PathGeometry)weekLine.Data).Figures[0].Segments[4]).Point = new Point(341, ((histoParam[1] - weekValue[i, 5]) * 33.0 / histoParam[2]));
                ((LineSegment)((PathGeometry)weekLine.Data).Figures[0].Segments[5]).Point = new Point(407, ((histoParam[1] - weekValue[i, 6]) * 33.0 / histoParam[2]));

                ((DoubleAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[i * 14]).KeyFrames[1].Value = ((histoParam[1] - weekValue[i, 0]) * 33.0 / histoParam[2]) - 5;
                ((DoubleAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[1 + i * 14]).KeyFrames[2].Value = ((histoParam[1] - weekValue[i, 1]) * 33.0 / histoParam[2]) - 5;
                ((DoubleAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[2 + i * 14]).KeyFrames[2].Value = ((histoParam[1] - weekValue[i, 2]) * 33.0 / histoParam[2]) - 5;
                ((DoubleAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[3 + i * 14]).KeyFrames[2].Value = ((histoParam[1] - weekValue[i, 3]) * 33.0 / histoParam[2]) - 5;
                ((DoubleAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[4 + i * 14]).KeyFrames[2].Value = ((histoParam[1] - weekValue[i, 4]) * 33.0 / histoParam[2]) - 5;
                ((DoubleAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[5 + i * 14]).KeyFrames[2].Value = ((histoParam[1] - weekValue[i, 5]) * 33.0 / histoParam[2]) - 5;
                ((DoubleAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[6 + i * 14]).KeyFrames[2].Value = ((histoParam[1] - weekValue[i, 6]) * 33.0 / histoParam[2]) - 5;

                ((PointAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[7 + i * 14]).KeyFrames[1].Value = new Point(11, ((histoParam[1] - weekValue[i, 0]) * 33.0 / histoParam[2]));
                ((PointAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[8 + i * 14]).KeyFrames[2].Value = new Point(77, ((histoParam[1] - weekValue[i, 1]) * 33.0 / histoParam[2]));
                ((PointAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[9 + i * 14]).KeyFrames[2].Value = new Point(143, ((histoParam[1] - weekValue[i, 2]) * 33.0 / histoParam[2]));
                ((PointAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[10 + i * 14]).KeyFrames[2].Value = new Point(209, ((histoParam[1] - weekValue[i, 3]) * 33.0 / histoParam[2]));
                ((PointAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[11 + i * 14]).KeyFrames[2].Value = new Point(275, ((histoParam[1] - weekValue[i, 4]) * 33.0 / histoParam[2]));
                ((PointAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[12 + i * 14]).KeyFrames[2].Value = new Point(341, ((histoParam[1] - weekValue[i, 5]) * 33.0 / histoParam[2]));
                ((PointAnimationUsingKeyFrames)FromBaseStateToWeekState.Children[13 + i * 14]).KeyFrames[2].Value = new Point(407, ((histoParam[1] - weekValue[i, 6]) * 33.0 / histoParam[2]));

                //month
                for (int j = 0; j < 31; j++)
                {
                    // Month dots are named d{day}_{series}, so d15_2 is day 15 of series 2. All 31
                    // columns are drawn for every row.
                    Canvas.SetTop((Ellipse)this.FindName(string.Format("d{0}_{1}",j+1,i+1)), ((histoParam[1] - monthValue[i, j]) * 33.0 / histoParam[2]) - 3);
                }

                ((PathGeometry)monthLine.Data).Figures[0].StartPoint = new Point(14, ((histoParam[1] - monthValue[i, 0]) * 33.0 / histoParam[2]));
                // Segment j ends at day j + 2 with x = 14 + (j + 1) * 13, so day 1 sits at x = 14
                // and day 31 at 14 + 30 * 13 = 404.
                for (int j = 0; j < 30; j++)
                {
                    ((LineSegment)((PathGeometry)monthLine.Data).Figures[0].Segments[j]).Point = new Point(14 + (j + 1) * 13, ((histoParam[1] - monthValue[i, j + 1]) * 33.0 / histoParam[2]));
                }


                ((DoubleAnimationUsingKeyFrames)(FromBaseStateToMonthState.Children[i * 62])).KeyFrames[1].Value = ((histoParam[1] - monthValue[i, 0]) * 33.0 / histoParam[2]) - 3;
                // In the into-month storyboard, as in the into-week one, the first dot's target is
                // keyframe 1 and every other dot's is keyframe 2. Keyframes not written here keep
                // the values they already hold.
                for (int j = 1; j < 31; j++)
                {
                    ((DoubleAnimationUsingKeyFrames)(FromBaseStateToMonthState.Children[j + i * 62])).KeyFrames[2].Value = ((histoParam[1] - monthValue[i, j]) * 33.0 / histoParam[2]) - 3;

                }

                ((PointAnimationUsingKeyFrames)(FromBaseStateToMonthState.Children[31 + i * 62])).KeyFrames[1].Value = new Point(14, ((histoParam[1] - monthValue[i, 0]) * 33.0 / histoParam[2]));
                // Children 32 to 61 hold the line points for days 2 to 31, so j - 31 gives both
                // the day column and the x step; j = 32 writes day 2 at x = 27.
                for (int j = 32; j < 62; j++)
                {
                    ((PointAnimationUsingKeyFrames)(FromBaseStateToMonthState.Children[j + i * 62])).KeyFrames[2].Value = new Point(14 + (j - 31) * 13, ((histoParam[1] - monthValue[i, j - 31]) * 33.0 / histoParam[2]));
                }

                //year
                ((ScaleTransform)(((TransformGroup)Jan.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 0]) * 33.0 / histoParam[2]) / 240.0;
                ((ScaleTransform)(((TransformGroup)Feb.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 1]) * 33.0 / histoParam[2]) / 240.0;
                ((ScaleTransform)(((TransformGroup)Mar.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 2]) * 33.0 / histoParam[2]) / 240.0;
                ((ScaleTransform)(((TransformGroup)Apr.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 3]) * 33.0 / histoParam[2]) / 240.0;
                ((ScaleTransform)(((TransformGroup)May.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 4]) * 33.0 / histoParam[2]) / 240.0;
                ((ScaleTransform)(((TransformGroup)Jun.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 5]) * 33.0 / histoParam[2]) / 240.0;
                ((ScaleTransform)(((TransformGroup)Jul.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 6]) * 33.0 / histoParam[2]) / 240.0;
                ((ScaleTransform)(((TransformGroup)Aug.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 7]) * 33.0 / histoParam[2]) / 240.0;
                ((ScaleTransform)(((TransformGroup)Sep.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 8]) * 33.0 / histoParam[2]) / 240.0;
                ((ScaleTransform)(((TransformGroup)Oct.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 9]) * 33.0 / histoParam[2]) / 240.0;
                ((ScaleTransform)(((TransformGroup)Nov.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 10]) * 33.0 / histoParam[2]) / 240.0;
                ((ScaleTransform)(((TransformGroup)Dec.RenderTransform).Children[0])).ScaleY = (240.0 - (histoParam[1] - yearValue[i, 11]) * 33.0 / histoParam[2]) / 240.0;

                ((DoubleAnimationUsingKeyFrames)FromBaseStateToYearState.Children[i * 12]).KeyFrames[1].Value = (240.0 - (histoParam[1] - yearValue[i, 0]) * 33.0 / histoParam[2]) / 240.0;
                // Bars are scaled vertically by (240 - y) / 240, so a value at Maximum gives 1 and
                // y = 240 gives 0; with y = 66 the scale is 174 / 240 = 0.725. The into-year
                // storyboard targets keyframe 1 for January and keyframe 2 for the other months.
                for (int j = 1; j < 12; j++)
                {
                    ((DoubleAnimationUsingKeyFrames)FromBaseStateToYearState.Children[j + i * 12]).KeyFrames[2].Value = (240.0 - (histoParam[1] - yearValue[i, j]) * 33.0 / histoParam[2]) / 240.0;
                }

                //from week to base
                {
                    //week
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[i * 14]).KeyFrames[0].Value = ((histoParam[1] - weekValue[i, 0]) * 33.0 / histoParam[2]) - 5;
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[1 + i * 14]).KeyFrames[0].Value = ((histoParam[1] - weekValue[i, 1]) * 33.0 / histoParam[2]) - 5;
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[2 + i * 14]).KeyFrames[0].Value = ((histoParam[1] - weekValue[i, 2]) * 33.0 / histoParam[2]) - 5;
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[3 + i * 14]).KeyFrames[0].Value = ((histoParam[1] - weekValue[i, 3]) * 33.0 / histoParam[2]) - 5;
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[4 + i * 14]).KeyFrames[0].Value = ((histoParam[1] - weekValue[i, 4]) * 33.0 / histoParam[2]) - 5;
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[5 + i * 14]).KeyFrames[0].Value = ((histoParam[1] - weekValue[i, 5]) * 33.0 / histoParam[2]) - 5;
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[6 + i * 14]).KeyFrames[0].Value = ((histoParam[1] - weekValue[i, 6]) * 33.0 / histoParam[2]) - 5;

                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[7 + i * 14]).KeyFrames[0].Value = new Point(11, ((histoParam[1] - weekValue[i, 0]) * 33.0 / histoParam[2]));
                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[8 + i * 14]).KeyFrames[0].Value = new Point(77, ((histoParam[1] - weekValue[i, 1]) * 33.0 / histoParam[2]));
                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[9 + i * 14]).KeyFrames[0].Value = new Point(143, ((histoParam[1] - weekValue[i, 2]) * 33.0 / histoParam[2]));
                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[10 + i * 14]).KeyFrames[0].Value = new Point(209, ((histoParam[1] - weekValue[i, 3]) * 33.0 / histoParam[2]));
                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[11 + i * 14]).KeyFrames[0].Value = new Point(275, ((histoParam[1] - weekValue[i, 4]) * 33.0 / histoParam[2]));
                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[12 + i * 14]).KeyFrames[0].Value = new Point(341, ((histoParam[1] - weekValue[i, 5]) * 33.0 / histoParam[2]));
                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[13 + i * 14]).KeyFrames[0].Value = new Point(407, ((histoParam[1] - weekValue[i, 6]) * 33.0 / histoParam[2]));

                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[1 + i * 14]).KeyFrames[1].Value = ((histoParam[1] - weekValue[i, 1]) * 33.0 / histoParam[2]) - 5;
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[2 + i * 14]).KeyFrames[1].Value = ((histoParam[1] - weekValue[i, 2]) * 33.0 / histoParam[2]) - 5;
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[3 + i * 14]).KeyFrames[1].Value = ((histoParam[1] - weekValue[i, 3]) * 33.0 / histoParam[2]) - 5;
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[4 + i * 14]).KeyFrames[1].Value = ((histoParam[1] - weekValue[i, 4]) * 33.0 / histoParam[2]) - 5;
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[5 + i * 14]).KeyFrames[1].Value = ((histoParam[1] - weekValue[i, 5]) * 33.0 / histoParam[2]) - 5;
                    ((DoubleAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[6 + i * 14]).KeyFrames[1].Value = ((histoParam[1] - weekValue[i, 6]) * 33.0 / histoParam[2]) - 5;

                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[8 + i * 14]).KeyFrames[1].Value = new Point(77, ((histoParam[1] - weekValue[i, 1]) * 33.0 / histoParam[2]));
                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[9 + i * 14]).KeyFrames[1].Value = new Point(143, ((histoParam[1] - weekValue[i, 2]) * 33.0 / histoParam[2]));
                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[10 + i * 14]).KeyFrames[1].Value = new Point(209, ((histoParam[1] - weekValue[i, 3]) * 33.0 / histoParam[2]));
                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[11 + i * 14]).KeyFrames[1].Value = new Point(275, ((histoParam[1] - weekValue[i, 4]) * 33.0 / histoParam[2]));
                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[12 + i * 14]).KeyFrames[1].Value = new Point(341, ((histoParam[1] - weekValue[i, 5]) * 33.0 / histoParam[2]));
                    ((PointAnimationUsingKeyFrames)FromWeekStateToBaseState.Children[13 + i * 14]).KeyFrames[1].Value = new Point(407, ((histoParam[1] - weekValue[i, 6]) * 33.0 / histoParam[2]));
                    // The week return storyboard starts from the positions just computed. Keyframe
                    // 0 of every child holds the chart value, and so does keyframe 1 of every
                    // child except the first dot and the first line point. A SpeedRatio of 2 plays
                    // the return at twice its authored speed, which shortens the wait before the
                    // next view opens.
                    FromWeekStateToBaseState.SpeedRatio = 2;

                    //month
                    ((DoubleAnimationUsingKeyFrames)FromMonthStateToBaseState.Children[i * 62]).KeyFrames[0].Value = ((histoParam[1] - monthValue[i, 0]) * 33.0 / histoParam[2]) - 3;
                    // The month return follows the same pattern: keyframes 0 and 1 of dot children
                    // 1 to 30 hold the dot tops, and only keyframe 0 is written for day 1.
                    for (int j = 1; j < 31; j++)
                    {
                        ((DoubleAnimationUsingKeyFrames)FromMonthStateToBaseState.Children[j + i * 62]).KeyFrames[0].Value = ((histoParam[1] - monthValue[i, j]) * 33.0 / histoParam[2]) - 3;
                        ((DoubleAnimationUsingKeyFrames)FromMonthStateToBaseState.Children[j + i * 62]).KeyFrames[1].Value = ((histoParam[1] - monthValue[i, j]) * 33.0 / histoParam[2]) - 3;

                    }

                    ((PointAnimationUsingKeyFrames)(FromMonthStateToBaseState.Children[31 + i * 62])).KeyFrames[0].Value = new Point(14, ((histoParam[1] - monthValue[i, 0]) * 33.0 / histoParam[2]));
                    // The line points follow the same pattern: keyframes 0 and 1 for days 2 to 31,
                    // and keyframe 0 only for day 1 at child 31.
                    for (int j = 32; j < 62; j++)
                    {
                        ((PointAnimationUsingKeyFrames)(FromMonthStateToBaseState.Children[j + i * 62])).KeyFrames[0].Value = new Point(14 + (j - 31) * 13, ((histoParam[1] - monthValue[i, j - 31]) * 33.0 / histoParam[2]));
                        ((PointAnimationUsingKeyFrames)(FromMonthStateToBaseState.Children[j + i * 62])).KeyFrames[1].Value = new Point(14 + (j - 31) * 13, ((histoParam[1] - monthValue[i, j - 31]) * 33.0 / histoParam[2]));
                    }
                    FromMonthStateToBaseState.SpeedRatio = 2;

                    //year
                    ((DoubleAnimationUsingKeyFrames)FromYearStateToBaseState.Children[i * 12]).KeyFrames[0].Value = (240.0 - (histoParam[1] - yearValue[i, 0]) * 33.0 / histoParam[2]) / 240.0;
                    // The year return writes keyframes 0 and 1 for February to December and only
                    // keyframe 0 for January, each with the bar scale from above.
                    for (int j = 1; j < 12; j++)
                    {
                        ((DoubleAnimationUsingKeyFrames)FromYearStateToBaseState.Children[j + i * 12]).KeyFrames[0].Value = (240.0 - (histoParam[1] - yearValue[i, j]) * 33.0 / histoParam[2]) / 240.0;
                        ((DoubleAnimationUsingKeyFrames)FromYearStateToBaseState.Children[j + i * 12]).KeyFrames[1].Value = (240.0 - (histoParam[1] - yearValue[i, j]) * 33.0 / histoParam[2]) / 240.0;
                    }
                    FromYearStateToBaseState.SpeedRatio = 2;
                }
            }

            // CurrentState is 0 at this point, so this call runs the Completed handler at once and
            // opens the week view without waiting for a return storyboard.
            GoToNextState();
        }
        #endregion
    }
}
