// Stand-in for the Silverlight runtime: the controls, panels and shapes that the views use.
using System.Collections.Generic;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
    }

    [ContentProperty("Content")]
    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    [ContentProperty("Children")]
    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    /// <summary>
    /// Positions here are plain fields, and only the top can be read back; Silverlight's Canvas
    /// also has GetLeft and keeps positions in attached dependency properties.
    /// </summary>
    public class Canvas : Panel
    {
        public static double GetTop(UIElement element)
        {
            return element.CanvasTop;
        }

        public static void SetTop(UIElement element, double length)
        {
            element.CanvasTop = length;
        }

        public static void SetLeft(UIElement element, double length)
        {
            element.CanvasLeft = length;
        }
    }

    [ContentProperty("Child")]
    public class Border : FrameworkElement
    {
        public UIElement Child { get; set; }
    }

    public class Image : FrameworkElement
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }
}

namespace System.Windows.Shapes
{
    public class Shape : FrameworkElement
    {
    }

    public class Ellipse : Shape
    {
    }

    public class Path : Shape
    {
        public Geometry Data { get; set; }
    }
}
