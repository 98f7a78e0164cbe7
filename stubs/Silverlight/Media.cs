// Stand-in for the Silverlight runtime: geometry, transforms, the visual tree and storyboards.
// A storyboard draws nothing and takes no time: Begin sets each animated property to its last
// key frame at once and raises Completed through the dispatcher; Stop puts the values back.
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Markup;

namespace System.Windows.Media
{
    public class Geometry : DependencyObject
    {
    }

    [ContentProperty("Figures")]
    public class PathGeometry : Geometry
    {
        public List<PathFigure> Figures { get; } = new List<PathFigure>();
    }

    [ContentProperty("Segments")]
    public class PathFigure : DependencyObject
    {
        public Point StartPoint { get; set; }

        public List<PathSegment> Segments { get; } = new List<PathSegment>();
    }

    public class PathSegment : DependencyObject
    {
    }

    public class LineSegment : PathSegment
    {
        public Point Point { get; set; }
    }

    public class Transform : DependencyObject
    {
    }

    [ContentProperty("Children")]
    public class TransformGroup : Transform
    {
        public List<Transform> Children { get; } = new List<Transform>();
    }

    public class ScaleTransform : Transform
    {
        public double ScaleX { get; set; } = 1;

        public double ScaleY { get; set; } = 1;
    }

    public static class VisualTreeHelper
    {
        public static int GetChildrenCount(DependencyObject reference)
        {
            return ((UIElement)reference).VisualChildren.Count;
        }

        public static DependencyObject GetChild(DependencyObject reference, int childIndex)
        {
            return ((UIElement)reference).VisualChildren[childIndex];
        }
    }
}

namespace System.Windows.Media.Animation
{
    public abstract class Timeline : DependencyObject
    {
        internal string TargetName;
        internal string TargetProperty;

        public double SpeedRatio { get; set; } = 1;

        internal abstract object LastValue { get; }
    }

    [ContentProperty("Children")]
    public class Storyboard : Timeline
    {
        private List<Action> restore;

        public List<Timeline> Children { get; } = new List<Timeline>();

        internal override object LastValue
        {
            get { return null; }
        }

        public event EventHandler Completed;

        public static void SetTargetName(Timeline element, string name)
        {
            element.TargetName = name;
        }

        public static void SetTargetProperty(Timeline element, string path)
        {
            element.TargetProperty = path;
        }

        public void Begin()
        {
            bool started = restore == null;
            restore = restore ?? new List<Action>();
            foreach (Timeline child in Children)
            {
                object target = NameScope[child.TargetName ?? TargetName];
                // Only a single property, or one attached property written as (Owner.Name), is
                // resolved here; Silverlight's property paths can also step through nested
                // properties and indexers, as in
                // (UIElement.RenderTransform).(TransformGroup.Children)[0].
                string path = (child.TargetProperty ?? TargetProperty).Trim('(', ')');
                Func<object> get;
                Action<object> set;
                int dot = path.IndexOf('.');
                if (dot > 0)
                {
                    Type owner = XamlLoader.FindType(path.Substring(0, dot));
                    MethodInfo getter = owner.GetMethod("Get" + path.Substring(dot + 1));
                    MethodInfo setter = owner.GetMethod("Set" + path.Substring(dot + 1));
                    get = () => getter.Invoke(null, new[] { target });
                    set = v => setter.Invoke(null, new[] { target, XamlLoader.Convert(v, getter.ReturnType) });
                }
                else
                {
                    PropertyInfo property = target.GetType().GetProperty(path);
                    get = () => property.GetValue(target);
                    set = v => property.SetValue(target, XamlLoader.Convert(v, property.PropertyType));
                }
                if (started)
                {
                    object old = get();
                    restore.Add(() => set(old));
                }
                set(child.LastValue);
            }
            Dispatcher.BeginInvoke(() => Completed?.Invoke(this, EventArgs.Empty));
        }

        public void Stop()
        {
            restore?.ForEach(a => a());
            restore = null;
        }
    }

    [ContentProperty("KeyFrames")]
    public class DoubleAnimationUsingKeyFrames : Timeline
    {
        public List<DoubleKeyFrame> KeyFrames { get; } = new List<DoubleKeyFrame>();

        /// <summary>
        /// The final value is the frame that comes last in markup order here and in the point and
        /// object key-frame animations, because these frames carry no KeyTime; Silverlight orders
        /// key frames by their KeyTime.
        /// </summary>
        internal override object LastValue
        {
            get { return KeyFrames[KeyFrames.Count - 1].Value; }
        }
    }

    [ContentProperty("KeyFrames")]
    public class PointAnimationUsingKeyFrames : Timeline
    {
        public List<PointKeyFrame> KeyFrames { get; } = new List<PointKeyFrame>();

        internal override object LastValue
        {
            get { return KeyFrames[KeyFrames.Count - 1].Value; }
        }
    }

    [ContentProperty("KeyFrames")]
    public class ObjectAnimationUsingKeyFrames : Timeline
    {
        public List<ObjectKeyFrame> KeyFrames { get; } = new List<ObjectKeyFrame>();

        internal override object LastValue
        {
            get { return KeyFrames[KeyFrames.Count - 1].Value; }
        }
    }

    public abstract class DoubleKeyFrame : DependencyObject
    {
        public double Value { get; set; }
    }

    public class LinearDoubleKeyFrame : DoubleKeyFrame
    {
    }

    public abstract class PointKeyFrame : DependencyObject
    {
        public Point Value { get; set; }
    }

    public class LinearPointKeyFrame : PointKeyFrame
    {
    }

    public abstract class ObjectKeyFrame : DependencyObject
    {
        public object Value { get; set; }
    }

    public class DiscreteObjectKeyFrame : ObjectKeyFrame
    {
    }
}
