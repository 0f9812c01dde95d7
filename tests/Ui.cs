/*
 * Shared test support: Ui opens BrowserForm on a private settings file and pumps Windows Forms
 * messages while polling, and Pages serves fixed HTML over HttpListener. BrowserForm.SettingsPath
 * is static, so the assembly attribute turns off parallel test runs to keep two forms from sharing
 * it. Tests use Open, then Until or RunToEnd to let background work and UI events finish before
 * asserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Opens the form as the program does, on settings of its own, and pumps its messages.</summary>
internal static class Ui
{
    /// <summary>
    /// Without a folder, a new temp folder is made for every call. With one, an existing settings
    /// file is kept, which is how tests reopen a form and see what the last one saved.
    /// </summary>
    public static BrowserForm Open(string folder = null)
    {
        folder = folder ?? Path.Combine(Path.GetTempPath(), "astwe-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        BrowserForm.SettingsPath = Path.Combine(folder, "settings.txt");
        // The first settings file only names an output folder, "out" inside the same folder, and
        // the path is escaped with Uri.EscapeDataString.
        if (!File.Exists(BrowserForm.SettingsPath)) File.WriteAllText(BrowserForm.SettingsPath, "OutputFolder=" + Uri.EscapeDataString(Path.Combine(folder, "out")));
        BrowserForm form = new BrowserForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Polls every 10 ms while pumping messages, so UI work and worker completion events can run.
    /// If the condition is still false after the timeout, the final assert fails the test with
    /// "timed out".
    /// </summary>
    public static void Until(Func<bool> done, int seconds = 30)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(done(), "timed out");
    }

    public static void RunToEnd(BrowserForm form, ToolStripItem button)
    {
        button.PerformClick();
        // A run counts as over only once the worker is idle and the analysis button is enabled
        // again.
        Until(() => !form.kworker.IsBusy && form.toolAnalysis.Enabled);
    }

    /// <summary>Calls a private member of the form, as its event would.</summary>
    public static object Call(BrowserForm form, string name, params object[] args)
    {
        // GetMethod returns null for an unknown name, which ends in a NullReferenceException
        // rather than a clear message.
        return typeof(BrowserForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    public static string Cell(BrowserForm form, int row, string column)
    {
        // Convert.ToString turns a null cell value into "", so empty and never-set cells compare
        // equal to "".
        return Convert.ToString(form.resultsGrid[column, row].Value);
    }
}

/// <summary>Pages served on 127.0.0.1 for one test; a path it does not hold answers 404.</summary>
internal sealed class Pages : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    public readonly string Root;

    public Pages(Dictionary<string, string> pages, int delayMs = 0)
    {
        // Binding a TcpListener to port 0 lets the system pick a free port, which is released
        // again for HttpListener to take.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        listener.Prefixes.Add(Root);
        listener.Start();
        // Requests are served one at a time on this background thread. GetContext throws once
        // Dispose closes the listener, which ends the loop.
        new Thread(() => {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch (Exception) { return; }
                Thread.Sleep(delayMs);
                string body;
                // The request path with its leading slash removed is the key, so "/a" finds "a". A
                // query string is not part of AbsolutePath, so "a?3" still serves page "a".
                context.Response.StatusCode = pages.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out body) ? 200 : 404;
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "not found");
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }

    public static string Page(string title, string description, string keywords, string h1)
    {
        return "<html><head><title>" + title + "</title><meta name=\"description\" content=\"" + description + "\"><meta name=\"keywords\" content=\"" + keywords + "\"></head><body>"
            + (h1 == null ? "" : "<h1>" + h1 + "</h1>") + "</body></html>";
    }

    public void Dispose() { listener.Close(); }
}
