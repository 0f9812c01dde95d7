using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

public partial class BrowserForm : Form
{
    /// <summary>
    /// One loading browser of a run, not shown. LoadNext() takes the next URL of the run's queue,
    /// loads it and waits for the load to end.
    /// </summary>
    private sealed class BrowserJob
    {
        /// <summary>-1 until the page this browser loaded has a row.</summary>
        public int _currentRowNumber = -1;
        public readonly int Number;
        public readonly ChromiumWebBrowser Browser = new ChromiumWebBrowser("");
        public string Source;
        public string Error;
        private readonly ConcurrentQueue<string> queue;
        private readonly AutoResetEvent loaded = new AutoResetEvent(false);
        private string address = "";

        public BrowserJob(int number, ConcurrentQueue<string> queue)
        {
            Number = number;
            this.queue = queue;
            Browser.LoadError += (s, e) => Error = e.ErrorText;
            Browser.LoadingStateChanged += (s, e) => { if (!e.IsLoading) loaded.Set(); };
        }

        internal string CurrentAddress() { return address; }

        /// <summary>Loads the next URL of the queue; null when the queue is empty.</summary>
        internal BrowserJob LoadNext()
        {
            string url;
            if (!queue.TryDequeue(out url)) return null;
            address = url;
            _currentRowNumber = -1;
            Error = null;
            Browser.Load(url);
            loaded.WaitOne();
            Source = Error == null ? Browser.GetSourceAsync().Result : "";
            return this;
        }
    }
}
