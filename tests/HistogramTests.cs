/*
 * Checks the health realm's histogram: axis labels, dot tops, line vertices, second-series opacity
 * and year bar scale per device icon, and the view buttons' states.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Xunit;

namespace ralleRix.Tests
{
    public class HistogramTests : AppTest
    {
        private const string Chart = "MainMenu/healthRealmControl/histogramControl/";

        public HistogramTests()
        {
            Click("MainMenu/HealthCareButton");
        }

        private double Top(string name)
        {
            return Canvas.GetTop(Find<Ellipse>(Chart + name));
        }

        private Point Vertex(string line, int index)
        {
            PathFigure figure = ((PathGeometry)Find<Path>(Chart + line).Data).Figures[0];
            // Index 0 is the figure's StartPoint and index n is the point of segment n - 1, so
            // index 30 reads the thirtieth segment.
            return index == 0 ? figure.StartPoint : ((LineSegment)figure.Segments[index - 1]).Point;
        }

        private void View(string button, string state)
        {
            Click(Chart + button);
            Until(() => State(Chart + "ViewStates") == state);
        }

        [Fact]
        public void WeightIcoShowsItsLabelsAndWeekViewAndTheButtonsSwitchViews()
        {
            Click("MainMenu/healthRealmControl/WeightIco");
            for (int i = 1; i <= 7; i++)
            {
                // For weight the labels run 78, 80 and so on up to 90 for ab7.
                Assert.Equal((76 + 2 * i).ToString(), Text(Chart + "ab" + i));
            }
            Assert.Equal("WeekState", State(Chart + "ViewStates"));
            // (92 - 84) * 33 / 2 - 5 = 127, compared to four decimal places.
            Assert.Equal((92 - 84) * 33.0 / 2 - 5, Top("Mon1"), 4);
            View("monthBtn", "MonthState");
            View("yearBtn", "YearState");
            View("weekBtn", "WeekState");

            Click("MainMenu/healthRealmControl/OxyIco");
            // The oxymeter gives the same first label, 78, and the same Mon1 top, 127.
            Assert.Equal("78", Text(Chart + "ab1"));
            Assert.Equal((92 - 84) * 33.0 / 2 - 5, Top("Mon1"), 4);
        }

        [Fact]
        public void BloodPressureShowsASecondSeriesThatOneSeriesDevicesHide()
        {
            Click("MainMenu/healthRealmControl/BloodPressureIco");
            Assert.Equal(100, Find<Ellipse>(Chart + "Mon2").Opacity);
            Assert.Equal(100, Find<Path>(Chart + "monthLine2").Opacity);
            // (18 - 8) * 33 / 2 - 5 = 160, and vertex 6 of weekLine2 is (407, 198).
            Assert.Equal((18 - 8) * 33.0 / 2 - 5, Top("Mon2"));
            Assert.Equal(new Point(407, (18 - 6) * 33.0 / 2), Vertex("weekLine2", 6));

            Click("MainMenu/healthRealmControl/GlucoseIco");
            // Glucose hides the second-series dots and images with opacity 0.
            Assert.Equal(0, Find<Ellipse>(Chart + "d31_2").Opacity);
            Assert.Equal(0, Find<Image>(Chart + "Dec2").Opacity);
        }

        [Fact]
        public void PositionsAndScalesFollowMaximumAndIntervalThroughTheBaseState()
        {
            Click("MainMenu/healthRealmControl/ECGIco");
            Click(Chart + "monthBtn");
            // Right after the click the group is in BaseState with Tue1 at top 0; MonthState comes
            // later.
            Assert.Equal("BaseState", State(Chart + "ViewStates"));
            Assert.Equal(0, Top("Tue1"));
            Until(() => State(Chart + "ViewStates") == "MonthState");
            // (250 - 81) * 33 / 30 - 3 = 182.9, and d31_1 gives 189.2 - 3 = 186.2; these are exact
            // double comparisons.
            Assert.Equal((250 - 81) * 33.0 / 30 - 3, Top("d2_1"));
            Assert.Equal((250 - 78) * 33.0 / 30 - 3, Top("d31_1"));
            Assert.Equal(new Point(14, (250 - 80) * 33.0 / 30), Vertex("monthLine1", 0));
            Assert.Equal(new Point(404, (250 - 78) * 33.0 / 30), Vertex("monthLine1", 30));

            View("yearBtn", "YearState");
            ScaleTransform march = (ScaleTransform)((TransformGroup)Find<Image>(Chart + "Mar1").RenderTransform).Children[0];
            // (240 - 189.2) / 240 ≈ 0.2117, checked to six decimals.
            Assert.Equal((240 - (250 - 78) * 33.0 / 30) / 240, march.ScaleY, 6);

            View("weekBtn", "WeekState");
            // Week view puts Sun1 at 189.2 - 5 = 184.2 and vertex 1 of weekLine1 at (77, 185.9).
            Assert.Equal((250 - 78) * 33.0 / 30 - 5, Top("Sun1"));
            Assert.Equal(new Point(77, (250 - 81) * 33.0 / 30), Vertex("weekLine1", 1));
        }
    }
}
