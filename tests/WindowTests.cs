/*
 * Checks the main window's layout, defaults and simple toggles, and that settings written at close
 * are read at the next start. Each test opens its own form through Ui.Open. The settings test
 * closes one form and reopens another on the same folder.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class WindowTests
{
    [Fact]
    public void Opens_with_results_grid_browser_pane_and_labels()
    {
        using (BrowserForm form = Ui.Open())
        {
            Assert.Equal(new[] { StringConstants.de, "Title", "Description", "Keywords", "H1" }, form.resultsGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            Assert.Same(form.splitContainer1.Panel1, form.resultsGrid.Parent);
            Assert.Same(form.toolStripContainer1.ContentPanel, form.browser.Parent);
            // A fresh start shows a summary of StringConstants.dq followed by 0 and the default of
            // 2 threads.
            Assert.Equal(StringConstants.dq + "0", form.lblSummary.Text);
            Assert.Equal("Threads: 2", form.label19.Text);
        }
    }

    [Fact]
    public void Settings_written_at_close_are_read_at_the_next_start()
    {
        BrowserForm form = Ui.Open();
        string folder = System.IO.Path.GetDirectoryName(BrowserForm.SettingsPath);
        form.threads = 7;
        // The folder is only stored; the reopened form must read the same string back from the
        // settings file.
        form.outputFolder = "/tmp/elsewhere";
        // Close writes the settings; no explicit save is called here.
        form.Close();
        using (BrowserForm again = Ui.Open(folder))
        {
            Assert.Equal("Threads: 7", again.label19.Text);
            Assert.Equal("/tmp/elsewhere", again.outputFolder);
        }
    }

    [Fact]
    public void Health_hides_and_restores_the_left_pane_and_Clear_empties_the_status_texts()
    {
        using (BrowserForm form = Ui.Open())
        {
            form.btnHealthHide.PerformClick();
            Assert.True(form.splitContainer1.Panel1Collapsed);
            form.btnHealthHide.PerformClick();
            Assert.False(form.splitContainer1.Panel1Collapsed);
            form.toolStripStatusLabel2.Text = form.label10.Text = form.label11.Text = "busy";
            form.toolClear.PerformClick();
            Assert.Equal("", form.toolStripStatusLabel2.Text + form.label10.Text + form.label11.Text);
        }
    }

    [Fact]
    public void Highlight_button_says_which_way_it_turns()
    {
        using (BrowserForm form = Ui.Open())
        {
            // The first click shows "on", the second "off"; the ampersand marks the mnemonic
            // letter.
            form.btnHighlight.PerformClick();
            Assert.Equal("Hi&ghlight on", form.btnHighlight.Text);
            form.btnHighlight.PerformClick();
            Assert.Equal("Hi&ghlight off", form.btnHighlight.Text);
        }
    }

    [Fact]
    public void Menu_header_turns_black_while_its_drop_down_is_open()
    {
        using (BrowserForm form = Ui.Open())
        {
            form.menuTools.ShowDropDown();
            // The colour change follows the drop-down opening and closing, so the test polls
            // instead of checking straight away.
            Ui.Until(() => form.menuTools.ForeColor == Color.Black);
            form.menuTools.HideDropDown();
            Ui.Until(() => form.menuTools.ForeColor == Color.White);
        }
    }
}
