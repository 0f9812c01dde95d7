/*
 * Handles the visible browser pane: Go or Enter loads the typed address and sets rowPending, and
 * OnBrowserLoading, run on the form's thread for every loading change, adds one row for that page
 * once loading ends. Back and forward follow the pane's history, and the script button edits and
 * saves the start and stop scripts.
 */
using System;
using System.Windows.Forms;
using CefSharp;

public partial class BrowserForm : Form
{
    /// <summary>Set by Go and Enter: the page being opened gets its row once it has loaded.</summary>
    private bool rowPending;

    private void ToolGo_Click(object sender, EventArgs e) { OpenAddress(); }

    private void webBrowserToolStripTextBox_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter) OpenAddress();
    }

    private void OpenAddress()
    {
        string address = webBrowserToolStripTextBox.Text.Trim();
        if (address == "") return;
        rowPending = true;
        browser.Load(address);
    }

    private void ToolBack_Click(object sender, EventArgs e) { browser.Back(); }

    private void ToolForward_Click(object sender, EventArgs e) { browser.Forward(); }

    /// <summary>The key of the page open in the visible browser.</summary>
    private string CurrentPageKey() { return UrlKey(browser.Address ?? ""); }

    private void OnBrowserLoading(LoadingStateChangedEventArgs e)
    {
        panelTransperent.Visible = e.IsLoading;
        toolBack.Enabled = e.CanGoBack;
        toolForward.Enabled = e.CanGoForward;
        if (e.IsLoading || !rowPending) return;
        rowPending = false;
        // GetSourceAsync().Result blocks the form's thread until the source is ready; rowPending
        // was cleared first, so later loads such as link clicks add no row.
        pageValues = ReadItems(browser.GetSourceAsync().Result);
        BrowserRowWriter writer = new BrowserRowWriter { Owner = this };
        writer.AddRow();
        writer.RefreshCount();
    }

    private void btnScript_Click(object sender, EventArgs e)
    {
        string[] scripts = AskText("Edit start/stop JS", true, new[] { "Start script, run after each page loads:", "Stop script, run after each row is written:" }, startScript, stopScript);
        if (scripts == null) return;
        startScript = scripts[0];
        stopScript = scripts[1];
        SaveSettings();
    }
}
