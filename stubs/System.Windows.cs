// Stand-in for the phone's Silverlight runtime: the application, the elements that the app's XAML
// names, and the XAML loader that builds them from the .xaml files embedded in the app.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        internal static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public FrameworkElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Fill(component, Read(resourceLocator).Root, component, null);
        }

        internal static XDocument Read(Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            // Unlike Silverlight, which resolves the component path inside the named assembly,
            // this drops everything up to the last slash and loads the manifest resource by file
            // name alone.
            return XDocument.Load(typeof(Application).Assembly.GetManifestResourceStream(path.Substring(path.LastIndexOf('/') + 1)));
        }

        internal static object Create(XElement element, object component, object dataContext)
        {
            string xmlns = element.Name.NamespaceName;
            string clrNamespace = xmlns.StartsWith("clr-namespace:") ? xmlns.Substring(14).Split(';')[0] : "System.Windows.Controls";
            Assembly assembly = typeof(Application).Assembly;
            Type type = assembly.GetType(clrNamespace + "." + element.Name.LocalName) ?? assembly.GetType("System.Windows." + element.Name.LocalName);
            if (type == typeof(DataTemplate))
            {
                return new DataTemplate(element.Elements().First(), component);
            }

            object target = Activator.CreateInstance(type);
            Fill(target, element, component, dataContext);
            return target;
        }

        // Sets the attributes that the target holds, binds its events to the component's methods
        // and adds its children; what only shapes drawing has no member here and is passed over.
        private static void Fill(object target, XElement element, object component, object dataContext)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                PropertyInfo property = target.GetType().GetProperty(attribute.Name.LocalName);
                EventInfo handler = target.GetType().GetEvent(attribute.Name.LocalName);
                if (attribute.Name == Xaml + "Name")
                {
                    ((FrameworkElement)component).Names[attribute.Value] = target;
                }
                else if (property != null)
                {
                    // Values are set as strings with no type conversion, unlike the XAML parser.
                    property.SetValue(target, Value(attribute.Value, dataContext));
                }
                else if (handler != null)
                {
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                }
            }

            foreach (XElement child in element.Elements())
            {
                string[] name = child.Name.LocalName.Split('.');
                PropertyInfo property = target.GetType().GetProperty(name.Length > 1 ? name[1] : target is Controls.Panel ? "Children" : "Content");
                if (property == null)
                {
                    continue;
                }

                IList list = property.GetValue(target) as IList;
                foreach (XElement value in name.Length > 1 ? child.Elements() : new[] { child })
                {
                    object created = Create(value, component, dataContext);
                    if (list != null)
                    {
                        list.Add(created);
                    }
                    else
                    {
                        property.SetValue(target, created);
                    }
                }
            }
        }

        private static object Value(string text, object dataContext)
        {
            if (!text.StartsWith("{Binding "))
            {
                return text;
            }

            // A binding is read once from the named property when the element is created and does
            // not follow later changes as a Silverlight binding does; other markup extensions stay
            // plain text.
            return dataContext.GetType().GetProperty(text.Substring(9).TrimEnd('}').Trim()).GetValue(dataContext);
        }

        internal bool OnUnhandledException()
        {
            // These args carry no exception, unlike Silverlight's, which give it in
            // ExceptionObject.
            ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs();
            if (this.UnhandledException != null)
            {
                this.UnhandledException(this, args);
            }

            return args.Handled;
        }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class FrameworkElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            object element;
            this.Names.TryGetValue(name, out element);
            return element;
        }
    }

    public class DataTemplate
    {
        private readonly XElement content;
        private readonly object component;

        internal DataTemplate(XElement content, object component)
        {
            this.content = content;
            this.component = component;
        }

        // Creates the template's content for one item, its bindings read from that item.
        internal object LoadContent(object dataContext)
        {
            return Application.Create(this.content, this.component, dataContext);
        }
    }
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        internal void OnClick()
        {
            if (this.Click != null)
            {
                this.Click(this, new RoutedEventArgs());
            }
        }
    }

    public class Panel : FrameworkElement
    {
        public List<object> Children { get; } = new List<object>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Image : FrameworkElement
    {
        public object Source { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Documents
{
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}

namespace System.Windows.Resources
{
}
