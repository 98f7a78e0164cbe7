// Stand-in for the Silverlight plug-in that hosts the app: it creates ralleRix.App, raises
// Startup and runs the dispatcher, takes "click A/B/C" and "wait SECONDS" from stdin, and after
// each prints the screen: every visual state group's current state and every shown TextBlock.
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Host
{
    public static class Program
    {
        private static UIElement root;

        public static void Main()
        {
            Application app = new ralleRix.App();
            app.Start();
            root = app.RootVisual;
            Dispatcher dispatcher = root.Dispatcher;
            bool finished = false;
            AutoResetEvent printed = new AutoResetEvent(false);
            Action print = () =>
            {
                Print(root, "");
                printed.Set();
            };
            Print(root, "");
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] command = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (command.Length == 2 && command[0] == "click")
                    {
                        dispatcher.BeginInvoke(() =>
                        {
                            Click(command[1]);
                            dispatcher.BeginInvoke(print);
                        });
                        printed.WaitOne();
                    }
                    else if (command.Length == 2 && command[0] == "wait")
                    {
                        Thread.Sleep(TimeSpan.FromSeconds(double.Parse(command[1])));
                        dispatcher.BeginInvoke(print);
                        printed.WaitOne();
                    }
                }
                dispatcher.BeginInvoke(() => finished = true);
            }).Start();
            while (!dispatcher.Run(() => finished, TimeSpan.FromHours(1)))
            {
            }
        }

        private static void Click(string path)
        {
            object element = root;
            foreach (string name in path.Split('/'))
            {
                element = (element as FrameworkElement)?.FindName(name);
            }
            if (element is UIElement pressed)
            {
                pressed.Press();
            }
            else
            {
                Console.WriteLine("no element " + path);
            }
        }

        private static void Print(UIElement element, string path)
        {
            if (element.Visibility == Visibility.Collapsed)
            {
                return;
            }
            if (element is UserControl control)
            {
                path += element == root ? "" : control.Name + "/";
                foreach (VisualStateGroup group in VisualStateManager.GetVisualStateGroups((FrameworkElement)control.Content))
                {
                    if (group.CurrentState != null)
                    {
                        Console.WriteLine(path + group.Name + ": " + group.CurrentState.Name);
                    }
                }
            }
            if (element is TextBlock text && !string.IsNullOrEmpty(text.Text))
            {
                Console.WriteLine(path + text.Name + ": " + text.Text.Replace("\r", "").Replace('\n', ' '));
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                Print((UIElement)VisualTreeHelper.GetChild(element, i), path);
            }
            if (element == root)
            {
                Console.WriteLine("--");
            }
        }
    }
}
