// Stand-in for the Silverlight runtime: the application object, the element base classes and
// Application.LoadComponent, which builds a component from its embedded XAML.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;

        /// <summary>
        /// Stand-in only: what the plug-in does once it has created the application object.
        /// </summary>
        public void Start()
        {
            Startup?.Invoke(this, new StartupEventArgs());
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using (Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
            {
                new XamlLoader(component).Fill(component, XElement.Load(stream));
            }
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }

    public class DependencyObject
    {
        internal Dictionary<string, object> NameScope;

        public Dispatcher Dispatcher
        {
            get { return Dispatcher.Main; }
        }
    }

    public class UIElement : DependencyObject
    {
        internal readonly List<UIElement> VisualChildren = new List<UIElement>();
        internal double CanvasLeft;
        internal double CanvasTop;

        public Visibility Visibility { get; set; }

        public double Opacity { get; set; } = 1;

        public bool IsHitTestVisible { get; set; } = true;

        public Media.Transform RenderTransform { get; set; }

        public DependencyObject Parent { get; internal set; }

        public event MouseButtonEventHandler MouseLeftButtonDown;

        /// <summary>
        /// Stand-in only: a press raises MouseLeftButtonDown here and on each parent until one
        /// handles it; nothing happens inside a collapsed or hit-test-invisible element.
        /// </summary>
        public void Press()
        {
            for (UIElement e = this; e != null; e = e.Parent as UIElement)
            {
                if (e.Visibility == Visibility.Collapsed || !e.IsHitTestVisible)
                {
                    return;
                }
            }
            MouseButtonEventArgs args = new MouseButtonEventArgs();
            for (UIElement e = this; e != null && !args.Handled; e = e.Parent as UIElement)
            {
                e.MouseLeftButtonDown?.Invoke(e, args);
            }
        }
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> OwnNameScope;
        internal readonly List<VisualStateGroup> StateGroups = new List<VisualStateGroup>();

        public string Name { get; set; }

        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        public object FindName(string name)
        {
            object found = null;
            (OwnNameScope ?? NameScope)?.TryGetValue(name, out found);
            return found;
        }
    }

    /// <summary>
    /// The items here are kept as a plain list with no key, whereas a Silverlight
    /// ResourceDictionary maps each x:Key to its item.
    /// </summary>
    public class ResourceDictionary : List<object>
    {
    }

    /// <summary>
    /// Reads one XAML file into its component: elements become objects, attributes set
    /// properties, attached properties and handlers, children fill the content property.
    /// </summary>
    internal class XamlLoader
    {
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly Dictionary<string, Type> Types = typeof(XamlLoader).Assembly.GetTypes()
            .Where(t => t.IsPublic).ToDictionary(t => t.Name);

        private readonly object component;
        private readonly Dictionary<string, object> scope = new Dictionary<string, object>();

        internal XamlLoader(object component)
        {
            this.component = component;
            ((FrameworkElement)component).OwnNameScope = scope;
        }

        internal static Type FindType(string name)
        {
            return Types.GetValueOrDefault(name);
        }

        internal static object Convert(object value, Type type)
        {
            string text = value as string;
            if (text == null || type == typeof(string) || type == typeof(object))
            {
                return value;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
            if (type == typeof(Point))
            {
                double[] xy = text.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                return new Point(xy[0], xy[1]);
            }
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        internal void Fill(object target, XElement element)
        {
            if (target is DependencyObject dependencyObject && dependencyObject.NameScope == null)
            {
                dependencyObject.NameScope = scope;
            }
            // Attributes in the XAML namespace other than Name, such as x:Key, are skipped here,
            // so a resource keeps no key; Silverlight's parser uses x:Key to key resources.
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration
                && (a.Name.NamespaceName != XamlNamespace || a.Name.LocalName == "Name")))
            {
                string name = attribute.Name.LocalName;
                int dot = name.IndexOf('.');
                EventInfo handler = target.GetType().GetEvent(name);
                PropertyInfo property = target.GetType().GetProperty(name);
                // An attribute that matches no name, attached setter, event or writable property
                // is dropped here without any error, unlike Silverlight's parser, which raises a
                // XamlParseException.
                if (name == "Name")
                {
                    // A name used twice in one file silently replaces the earlier entry here;
                    // Silverlight's parser rejects a duplicate name in the same namescope.
                    scope[attribute.Value] = target;
                    property?.SetValue(target, attribute.Value);
                }
                else if (dot > 0)
                {
                    MethodInfo set = FindType(name.Substring(0, dot))?.GetMethod("Set" + name.Substring(dot + 1));
                    set?.Invoke(null, new[] { target, Convert(attribute.Value, set.GetParameters()[1].ParameterType) });
                }
                else if (handler != null)
                {
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                }
                else if (property != null && property.CanWrite)
                {
                    // Markup extensions such as {Binding} or {StaticResource} are not evaluated
                    // here: the attribute text goes through Convert as it stands, whereas
                    // Silverlight resolves them.
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
                }
            }
            ContentPropertyAttribute content = target.GetType().GetCustomAttribute<ContentPropertyAttribute>();
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                int dot = name.IndexOf('.');
                if (dot > 0)
                {
                    foreach (XElement value in child.Elements())
                    {
                        Assign(target, name.Substring(0, dot), name.Substring(dot + 1), Create(value));
                    }
                }
                else
                {
                    Assign(target, null, content.Name, Create(child));
                }
            }
        }

        private object Create(XElement element)
        {
            string ns = element.Name.NamespaceName;
            Type type = ns.StartsWith("clr-namespace:")
                ? component.GetType().Assembly.GetType(ns.Substring(14) + "." + element.Name.LocalName)
                : FindType(element.Name.LocalName);
            object created = Activator.CreateInstance(type);
            Fill(created, element);
            return created;
        }

        /// <summary>
        /// A writable property takes the value; a read-only one, or an attached one read through
        /// its owner's Get method, is a collection that the value joins.
        /// </summary>
        private static void Assign(object target, string owner, string name, object value)
        {
            PropertyInfo property = target.GetType().GetProperty(name);
            if (property != null && property.CanWrite)
            {
                property.SetValue(target, value);
            }
            else
            {
                IList list = (IList)(property != null
                    ? property.GetValue(target)
                    : FindType(owner).GetMethod("Get" + name).Invoke(null, new[] { target }));
                list.Add(value);
            }
            if (value is UIElement child && target is UIElement parent)
            {
                child.Parent = parent;
                parent.VisualChildren.Add(child);
            }
        }
    }
}

namespace System.Windows.Markup
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
