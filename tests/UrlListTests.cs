/*
 * Tests the URL list: importing, pasting, removing, filtering and clearing, plus showing the
 * backup and error lists. Each change updates form.urls and rewrites a backup file in the output
 * folder, which the Backup helper reads by form.BackupName. The cases show that repeats are judged
 * without regard to letter case or a trailing slash.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class UrlListTests
{
    private static string Backup(BrowserForm form) { return File.ReadAllText(Path.Combine(form.outputFolder, form.BackupName)); }

    [Fact]
    public void Import_skips_blank_lines_and_repeats_and_takes_the_first_csv_field()
    {
        using (BrowserForm form = Ui.Open())
        {
            string file = Path.Combine(Path.GetDirectoryName(BrowserForm.SettingsPath), "urls.csv");
            File.WriteAllLines(file, new[] { "http://a.test/x,1", "", "http://b.test", "HTTP://A.test/x/", "http://c.test", "  ", "http://d.test" });
            form.ImportUrls(File.ReadAllLines(file));
            Assert.Equal(new[] { "http://a.test/x", "http://b.test", "http://c.test", "http://d.test" }, form.urls);
            Assert.Equal("4 URLs in the list", form.toolStripStatusLabel2.Text);
            Assert.Contains("http://d.test", Backup(form));
        }
    }

    [Fact]
    public void Paste_adds_the_clipboard_lines()
    {
        using (BrowserForm form = Ui.Open())
        {
            form.ImportUrls(new[] { "http://a.test" });
            Clipboard.SetText("http://e.test\r\nhttp://a.test/\r\nhttp://f.test");
            form.toolPasteURLs.PerformClick();
            Assert.Equal(new[] { "http://a.test", "http://e.test", "http://f.test" }, form.urls);
        }
    }

    [Fact]
    public void Remove_takes_the_prompted_urls_by_key_and_Clear_empties_the_list()
    {
        using (BrowserForm form = Ui.Open())
        {
            form.ImportUrls(new[] { "http://a.test", "http://b.test", "http://c.test" });
            form.RemoveUrls("HTTP://B.test/\r\nhttp://zzz.test");
            Assert.Equal(new[] { "http://a.test", "http://c.test" }, form.urls);
            form.toolClearList.PerformClick();
            Assert.Empty(form.urls);
            // Clearing also empties the backup file rather than deleting it.
            Assert.Equal("", Backup(form));
        }
    }

    [Fact]
    public void Filter_keeps_the_urls_that_contain_the_word_and_an_empty_word_changes_nothing()
    {
        using (BrowserForm form = Ui.Open())
        {
            form.ImportUrls(new[] { "http://shop.test/Red", "http://blog.test/blue", "http://red.test" });
            form.FilterUrls("");
            Assert.Equal(3, form.urls.Count);
            // Matching ignores case: "RED" keeps "Red" and "red" but not "blue".
            form.FilterUrls("RED");
            Assert.Equal(new[] { "http://shop.test/Red", "http://red.test" }, form.urls);
        }
    }

    [Fact]
    public void Backup_list_shows_in_the_browser_pane_and_a_missing_error_list_shows_the_load_error()
    {
        using (BrowserForm form = Ui.Open())
        {
            form.ImportUrls(new[] { "http://listed.test/page" });
            form.toolBackURLList.PerformClick();
            Ui.Until(() => form.browser.PageText.Contains("http://listed.test/page"));
            form.toolErrorURLList.PerformClick();
            // No error list exists in a fresh output folder, so the load error naming the file
            // appears in the status text.
            Ui.Until(() => form.toolStripStatusLabel2.Text.Contains(BrowserForm.ErrorListName));
        }
    }
}
