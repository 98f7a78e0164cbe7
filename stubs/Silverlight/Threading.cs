// Stand-in for the Silverlight runtime: the one UI thread's dispatcher, its timer, mouse input
// and the namespaces that the views name without using a type of them.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal static readonly Dispatcher Main = new Dispatcher();

        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        public void BeginInvoke(Action a)
        {
            queue.Add(a);
        }

        /// <summary>
        /// Stand-in only: the calling thread becomes the UI thread and runs the queued work until
        /// done holds or the time is up.
        /// </summary>
        public bool Run(Func<bool> done, TimeSpan timeout)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                TimeSpan left = timeout - watch.Elapsed;
                if (left <= TimeSpan.Zero)
                {
                    return false;
                }
                if (queue.TryTake(out Action work, left))
                {
                    work();
                }
            }
            return true;
        }
    }

    public class DispatcherTimer
    {
        private Timer timer;
        private int run;

        public TimeSpan Interval { get; set; }

        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            int started = run;
            timer = new Timer(_ => Dispatcher.Main.BeginInvoke(() =>
            {
                if (run == started)
                {
                    Tick?.Invoke(this, EventArgs.Empty);
                }
            }), null, Interval, Interval);
        }

        public void Stop()
        {
            timer?.Dispose();
            run++;
        }
    }
}

namespace System.Windows.Input
{
    public class MouseButtonEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}

namespace System.Windows.Ink
{
    internal class NamespaceMarker
    {
    }
}

namespace System.Windows.Documents
{
    internal class NamespaceMarker
    {
    }
}

namespace System.Windows.Resources
{
    internal class NamespaceMarker
    {
    }
}
