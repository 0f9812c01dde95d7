// Stand-in for the embedded browser library (CefSharp, CefSharp.WinForms), whose native renderer
// cannot load here. It has only the members the program calls: a control that loads an address
// (http, https, file) with the framework's WebClient on a background thread, keeps back/forward
// history, raises its load events on that thread, gives the page source and shows the loaded
// page's text inside itself. It runs no JavaScript: script evaluation answers with a failed response.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace CefSharp
{
    public class JavascriptResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public object Result { get; set; }
    }

    public class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(string address) { Address = address; }
        public string Address { get; private set; }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(bool canGoBack, bool canGoForward, bool isLoading)
        {
            CanGoBack = canGoBack;
            CanGoForward = canGoForward;
            IsLoading = isLoading;
        }
        public bool CanGoBack { get; private set; }
        public bool CanGoForward { get; private set; }
        public bool IsLoading { get; private set; }
    }

    public class LoadErrorEventArgs : EventArgs
    {
        public LoadErrorEventArgs(string failedUrl, string errorText)
        {
            FailedUrl = failedUrl;
            ErrorText = errorText;
        }
        public string FailedUrl { get; private set; }
        public string ErrorText { get; private set; }
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        private readonly List<string> history = new List<string>();
        /// <summary>
        /// The page appears as plain text in a text box here, not rendered as in CefSharp's
        /// Chromium view.
        /// </summary>
        private readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        private readonly object gate = new object();
        private int current = -1;
        private string source = "";

        public ChromiumWebBrowser(string address)
        {
            Controls.Add(view);
            if (!string.IsNullOrEmpty(address))
            {
                Load(address);
            }
        }

        public event EventHandler<AddressChangedEventArgs> AddressChanged;
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        public event EventHandler<LoadErrorEventArgs> LoadError;

        public string Address { get; private set; }

        /// <summary>The text of the page on view, as the control shows it.</summary>
        public string PageText { get { return view.Text; } }

        public void Load(string url) { Navigate(url, 0); }

        public void Back() { Navigate(null, -1); }

        public void Forward() { Navigate(null, 1); }

        public Task<string> GetSourceAsync()
        {
            // Returns the raw text of the last download, or "" after a failed one, unlike
            // CefSharp, which asks the main frame for its HTML.
            lock (gate) { return Task.FromResult(source); }
        }

        public Task<JavascriptResponse> EvaluateScriptAsync(string script)
        {
            // Always a failed response here with no script run; CefSharp evaluates the script in
            // the page's main frame and returns its result.
            return Task.FromResult(new JavascriptResponse { Success = false, Message = "This browser runs no JavaScript." });
        }

        /// <summary>
        /// step 0 loads url as a new history entry; -1 and 1 move through the history.
        /// </summary>
        private void Navigate(string url, int step)
        {
            int target;
            lock (gate)
            {
                target = current + step;
                if (step != 0)
                {
                    if (target < 0 || target >= history.Count) return;
                    url = history[target];
                }
            }
            Address = url;
            Raise(AddressChanged, new AddressChangedEventArgs(url));
            Raise(LoadingStateChanged, State(true));
            new Thread(() => Fetch(url, step, target)) { IsBackground = true }.Start();
        }

        private void Fetch(string url, int step, int target)
        {
            string page = null, error = null;
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    // A single WebClient download: no scripts run and nothing the page links to is
                    // fetched, unlike Chromium.
                    page = client.DownloadString(ToUri(url));
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            lock (gate)
            {
                source = page ?? "";
                if (error == null && step == 0)
                {
                    history.RemoveRange(current + 1, history.Count - current - 1);
                    history.Add(url);
                    current = history.Count - 1;
                }
                else if (error == null)
                {
                    current = target;
                }
            }
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(source);
            string text = error ?? string.Join(Environment.NewLine, doc.DocumentNode.Descendants("#text")
                .Where(n => n.ParentNode.Name != "script" && n.ParentNode.Name != "style" && n.InnerText.Trim() != "")
                .Select(n => HtmlEntity.DeEntitize(n.InnerText.Trim())));
            try
            {
                if (IsHandleCreated) BeginInvoke(new Action(() => view.Text = text)); else view.Text = text;
            }
            catch (InvalidOperationException)
            {
            }
            if (error != null) Raise(LoadError, new LoadErrorEventArgs(url, error));
            Raise(LoadingStateChanged, State(false));
        }

        private static Uri ToUri(string url)
        {
            if (Path.IsPathRooted(url) && !url.Contains("://")) return new Uri(Path.GetFullPath(url));
            return new Uri(url.Contains("://") ? url : "http://" + url);
        }

        private LoadingStateChangedEventArgs State(bool loading)
        {
            lock (gate) { return new LoadingStateChangedEventArgs(current > 0, current < history.Count - 1, loading); }
        }

        private void Raise<T>(EventHandler<T> handler, T args)
        {
            if (handler != null) handler(this, args);
        }
    }
}
