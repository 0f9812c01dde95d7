/*
 * Opens the program's help and service pages in the browser pane, each handler naming the app
 * setting that holds the page's relative address.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

public partial class BrowserForm : Form
{
    /// <summary>Opens in the browser pane the page whose address the setting holds (relative to the program's folder).</summary>
    private void OpenPage(string setting)
    {
        // The trailing separator is cut and one '/' added so the relative path resolves inside the
        // program folder; without it the folder's own last name would be replaced.
        browser.Load(new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/"), ConfigurationManager.AppSettings[setting]).AbsoluteUri);
    }

    private void ToolHelp_Click(object sender, EventArgs e) { OpenPage("HowToUsePage"); }
    private void linkHelp_Click(object sender, EventArgs e) { OpenPage("HowToUsePage"); }
    private void toolFAQ_Click(object sender, EventArgs e) { OpenPage("FaqPage"); }
    private void releaseNotesToolStripMenuItem_Click(object sender, EventArgs e) { OpenPage("ReleaseNotesPage"); }
    private void installServiceToolStripMenuItem_Click(object sender, EventArgs e) { OpenPage("ServicePage"); }
    private void toolPaidService_Click(object sender, EventArgs e) { OpenPage("PaidServicePage"); }
    private void nowToolStripMenuItem_Click(object sender, EventArgs e) { OpenPage("PaidServicePage"); }
}
