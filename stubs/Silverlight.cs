// A plain stand-in for the Silverlight runtime and browser plug-in, which can't be had here:
// only the members that the project calls. Nothing is drawn; each element writes itself as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        /// <summary>
        /// Builds the page embedded under the uri onto the component: the plug-in's part of a page load.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            // The uri's text is used as the name of a resource embedded in the component's
            // assembly, unlike Silverlight, which reads the part the uri names from the
            // application package.
            using (Stream stream = component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString))
            {
                Build(component, XElement.Load(stream), (component as FrameworkElement)?.Names);
            }
        }

        private static object Build(object target, XElement element, Dictionary<string, object> names)
        {
            string[] spaces = element.Name.NamespaceName == "http://schemas.telerik.com/2008/xaml/presentation"
                ? new[] { "Telerik.Windows.Controls", "Telerik.Windows.Controls.Charting" }
                : new[] { "System.Windows", "System.Windows.Controls" };
            target = target ?? Activator.CreateInstance(spaces.Select(space => Type.GetType(space + "." + element.Name.LocalName)).First(type => type != null));
            // x:Class, xmlns and attributes that no property takes (such as Background, which nothing draws) are passed over.
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.Name == X + "Name")
                {
                    names[attribute.Value] = target;
                }
                PropertyInfo property = target.GetType().GetProperty(attribute.Name.LocalName);
                // Values pass only through Enum.Parse or Convert.ChangeType, not Silverlight's
                // XAML type converters, so a property typed as a brush, for example, can't be set
                // from an attribute here.
                property?.SetValue(target, property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, attribute.Value) : Convert.ChangeType(attribute.Value, property.PropertyType, CultureInfo.InvariantCulture));
            }
            foreach (XElement child in element.Elements())
            {
                if (child.Name.LocalName.Contains('.'))
                {
                    foreach (XElement value in child.Elements())
                    {
                        target.GetType().GetProperty(child.Name.LocalName.Split('.')[1]).SetValue(target, Build(null, value, names));
                    }
                }
                else if (target is Panel panel)
                {
                    panel.Children.Add((UIElement)Build(null, child, names));
                }
                else
                {
                    ((UserControl)target).Content = (UIElement)Build(null, child, names);
                }
            }
            return target;
        }

        /// <summary>
        /// The plug-in's run: Startup, the dispatcher's queue, the RootVisual shown on the screen, then Exit.
        /// </summary>
        public void Run(TextWriter screen)
        {
            this.Guard(() => this.Startup?.Invoke(this, new StartupEventArgs()));
            // Queued calls run only here, after Startup and before the root visual is shown, on
            // the calling thread. Calls that these calls queue also run before the loop ends.
            // Silverlight's dispatcher instead runs them on the UI thread for as long as the
            // application lives.
            while (Deployment.Current.Dispatcher.Queue.Count > 0)
            {
                this.Guard(Deployment.Current.Dispatcher.Queue.Dequeue());
            }
            this.RootVisual.Show(screen);
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        private void Guard(Action call)
        {
            try
            {
                call();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                this.UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                {
                    throw;
                }
            }
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Dispatcher
    {
        public Queue<Action> Queue { get; } = new Queue<Action>();

        public void BeginInvoke(Action call)
        {
            this.Queue.Enqueue(call);
        }
    }

    public abstract class UIElement
    {
        public abstract void Show(TextWriter screen);
    }

    public abstract class FrameworkElement : UIElement
    {
        public string Name { get; set; }

        public Dictionary<string, object> Names { get; } = new Dictionary<string, object>();

        public object FindName(string name)
        {
            return this.Names.GetValueOrDefault(name);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }

        public override void Show(TextWriter screen)
        {
            this.Content.Show(screen);
        }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        public override void Show(TextWriter screen)
        {
            this.Children.ForEach(child => child.Show(screen));
        }
    }

    public class Grid : Panel
    {
    }
}

namespace System.Windows.Media
{
    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; set; }

        public override string ToString()
        {
            return this.Color.ToString();
        }
    }

    public struct Color
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        public override string ToString()
        {
            return $"#{this.A:X2}{this.R:X2}{this.G:X2}{this.B:X2}";
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// The page's script engine is not here: the script is written to standard error.
        /// </summary>
        public void Eval(string code)
        {
            // Returns nothing, where Silverlight's HtmlWindow.Eval returns the script's result as
            // an object.
            Console.Error.WriteLine(code);
        }
    }
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
