/*
 * Checks the browser pane: opening addresses with Go or Enter, one grid row per distinct page,
 * Back and Forward history, failures and saved scripts. Pages serves two titled pages. The Open
 * helper types an address, submits it and waits until the loading overlay hides and the page text
 * shows the expected title. The script test closes the form and reopens it on the same settings
 * folder to see what persisted.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

public class BrowserPaneTests
{
    private static Pages Site()
    {
        return new Pages(new Dictionary<string, string> {
            { "one", Pages.Page("First", "", "", "") },
            { "two", Pages.Page("Second", "", "", "") } });
    }

    /// <summary>
    /// With enter set, the private KeyUp handler is called directly with an Enter key, as the text
    /// box would raise it, instead of clicking Go.
    /// </summary>
    private static void Open(BrowserForm form, string address, bool enter)
    {
        form.webBrowserToolStripTextBox.Text = address;
        if (enter) Ui.Call(form, "webBrowserToolStripTextBox_KeyUp", form.webBrowserToolStripTextBox, new KeyEventArgs(Keys.Enter));
        else form.toolGo.PerformClick();
        // The wait keys on the address ending: "one" expects "First", anything else "Second".
        Ui.Until(() => !form.panelTransperent.Visible && form.browser.PageText.Contains(address.EndsWith("one") ? "First" : "Second"));
    }

    [Fact]
    public void Go_and_Enter_give_each_page_one_row_and_Back_and_Forward_move_through_them()
    {
        using (Pages site = Site())
        using (BrowserForm form = Ui.Open())
        {
            Open(form, site.Root + "one", false);
            Open(form, site.Root + "two", true);
            // Revisiting "one" must not add a row, so three visits leave two rows.
            Open(form, site.Root + "one", false);
            Assert.Equal(2, form.resultsGrid.RowCount);
            Assert.Equal(new[] { "First", "Second" }, new[] { Ui.Cell(form, 0, "Title"), Ui.Cell(form, 1, "Title") });
            Assert.Equal(site.Root + "two", Ui.Cell(form, 1, StringConstants.de));
            form.toolBack.PerformClick();
            // Back returns to "two" and enables Forward; moving Forward again to the newest entry
            // disables it.
            Ui.Until(() => form.webBrowserToolStripTextBox.Text == site.Root + "two" && form.toolForward.Enabled);
            form.toolForward.PerformClick();
            Ui.Until(() => form.webBrowserToolStripTextBox.Text == site.Root + "one" && !form.toolForward.Enabled);
            Assert.Equal(2, form.resultsGrid.RowCount);
        }
    }

    [Fact]
    public void An_empty_address_opens_nothing_and_a_failed_page_shows_its_error_without_a_row()
    {
        using (Pages site = Site())
        using (BrowserForm form = Ui.Open())
        {
            // With an empty address, Go does nothing; the overlay never shows.
            form.toolGo.PerformClick();
            Assert.False(form.panelTransperent.Visible);
            form.webBrowserToolStripTextBox.Text = site.Root + "gone";
            form.toolGo.PerformClick();
            // The 404 status is expected in the status text, and the failed page adds no row.
            Ui.Until(() => form.toolStripStatusLabel2.Text.Contains("404"));
            Ui.Until(() => !form.panelTransperent.Visible);
            Assert.Equal(0, form.resultsGrid.RowCount);
        }
    }

    [Fact]
    public void Scripts_are_kept_after_a_restart_and_the_start_script_result_stays_empty_where_no_script_runs()
    {
        using (Pages site = Site())
        {
            // This form is closed but not disposed by a using block; its settings file is reused
            // by the second Open.
            BrowserForm form = Ui.Open();
            string folder = System.IO.Path.GetDirectoryName(BrowserForm.SettingsPath);
            form.startScript = "document.title";
            form.stopScript = "window.stop();\nreturn 1;";
            // SaveSettings is called explicitly so the scripts are on disk before Close.
            form.SaveSettings();
            form.Close();
            using (form = Ui.Open(folder))
            {
                // The stop script survives the restart with its line break intact.
                Assert.Equal("window.stop();\nreturn 1;", form.stopScript);
                // ScriptResult is set to "old" so the assertions below can see the run reset it to
                // "" along with label10.
                form.ScriptResult = "old";
                form.ImportUrls(new[] { site.Root + "one" });
                Ui.RunToEnd(form, form.toolAnalysis);
                Ui.Until(() => form.label10.Text == "");
                Assert.Equal("", form.ScriptResult);
            }
        }
    }
}
