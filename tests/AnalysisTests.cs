/*
 * Drives the form's SEO analysis end to end against pages served locally by Pages and checks what
 * it writes. Each test opens a fresh form through Ui.Open, feeds it URLs, starts a run with a tool
 * button and waits on Ui.RunToEnd until the worker stops. The tests then read the grid cells, the
 * status labels and the results and error files in the output folder. Other tests cover the run's
 * side paths: an empty list, retrying the error list, stopping mid-run, the thread count limits,
 * clearing the output folder, pruning old backup lists and a formatted custom item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

public class AnalysisTests
{
    /// <summary>
    /// Page "a" fills all four fields, with a comma inside its keywords. Page "b" gets a null h1,
    /// so its HTML has no h1 element and its H1 cell should come out empty. delayMs slows every
    /// response, which lets a run still be in flight when a test acts.
    /// </summary>
    private static Pages Site(int delayMs = 0)
    {
        return new Pages(new Dictionary<string, string> {
            { "a", Pages.Page("Page A", "About A", "a,b", "Head A") },
            { "b", Pages.Page("Page B", "About B", "b", null) } }, delayMs);
    }

    [Fact]
    public void Analyze_fills_a_row_per_page_then_writes_the_results_and_the_error_list()
    {
        using (Pages site = Site())
        using (BrowserForm form = Ui.Open())
        {
            form.ImportUrls(new[] { site.Root + "a", site.Root + "b", site.Root + "missing" });
            Ui.RunToEnd(form, form.toolAnalysis);
            // Rows are looked up by address with site.Root cut off ("a", "b", "missing"), so the
            // checks hold whatever order the threads finish in.
            Dictionary<string, int> rows = Enumerable.Range(0, 3).ToDictionary(r => Ui.Cell(form, r, StringConstants.de).Substring(site.Root.Length));
            Assert.Equal(new[] { "Page A", "About A", "a,b", "Head A" }, new[] { "Title", "Description", "Keywords", "H1" }.Select(c => Ui.Cell(form, rows["a"], c)));
            // Page "b" has no h1, so its H1 cell reads "" through Convert.ToString in Ui.Cell.
            Assert.Equal(new[] { "Page B", "" }, new[] { "Title", "H1" }.Select(c => Ui.Cell(form, rows["b"], c)));
            // The 404 page leaves its Title empty and is counted as not completed.
            Assert.Equal("", Ui.Cell(form, rows["missing"], "Title"));
            // A row's text colour is compared with the summary labels' colours rather than fixed
            // colours, so a failed row must match the "Not Completed" label.
            Assert.Equal(form.lTotalIncomplete.ForeColor, form.resultsGrid.Rows[rows["missing"]].DefaultCellStyle.ForeColor);
            Assert.Equal(form.lTotalCompleted.ForeColor, form.resultsGrid.Rows[rows["a"]].DefaultCellStyle.ForeColor);
            Assert.Equal("Completed: 2", form.lTotalCompleted.Text);
            Assert.Equal("Not Completed: 1", form.lTotalIncomplete.Text);
            // Each field is written quoted, which is why the keyword value "a,b" stays one CSV
            // field.
            Assert.Contains("\"Page A\",\"About A\",\"a,b\",\"Head A\"", File.ReadAllText(Path.Combine(form.outputFolder, BrowserForm.ResultsName)));
            // The error list ends up holding only the URL that failed, one per line.
            Assert.Equal(new[] { site.Root + "missing" }, File.ReadAllLines(Path.Combine(form.outputFolder, BrowserForm.ErrorListName)));
            Assert.False(form.toolCancel.Enabled);
        }
    }

    [Fact]
    public void Analyze_with_an_empty_list_says_so_and_starts_nothing()
    {
        using (BrowserForm form = Ui.Open())
        {
            // With no URLs imported, the click must return without starting kworker, so nothing is
            // awaited here.
            form.toolAnalysis.PerformClick();
            Assert.False(form.kworker.IsBusy);
            Assert.Equal("There are no URLs to analyze.", form.toolStripStatusLabel2.Text);
        }
    }

    [Fact]
    public void Retry_runs_the_error_list_once_per_url_after_the_rows_already_there()
    {
        using (Pages site = Site())
        using (BrowserForm form = Ui.Open())
        {
            // A blank row added first checks that retried pages are appended after rows already in
            // the grid instead of replacing them.
            form.resultsGrid.Rows.Add();
            Directory.CreateDirectory(form.outputFolder);
            // Both entries point at page "b", the second in upper case with a trailing slash. The
            // form treats it as a repeat, so only one row is added and runStatistics.Skipped
            // becomes 1.
            File.WriteAllLines(Path.Combine(form.outputFolder, BrowserForm.ErrorListName), new[] { site.Root + "b", site.Root.ToUpper() + "B/" });
            Ui.RunToEnd(form, form.toolRefreshErrorURL);
            Assert.Equal(2, form.resultsGrid.RowCount);
            Assert.Equal("Page B", Ui.Cell(form, 1, "Title"));
            Assert.Equal(1, form.runStatistics.Skipped);
            // After a retry in which every URL loads, the error list file is left empty.
            Assert.Empty(File.ReadAllLines(Path.Combine(form.outputFolder, BrowserForm.ErrorListName)));
            Assert.Equal(3, File.ReadAllLines(Path.Combine(form.outputFolder, BrowserForm.ResultsName)).Length);
        }
    }

    [Fact]
    public void Stop_ends_the_run_after_the_pages_in_flight()
    {
        // Each response waits 300 ms and only one thread runs, so Stop arrives while the first of
        // the eight pages is still loading.
        using (Pages site = Site(300))
        using (BrowserForm form = Ui.Open())
        {
            form.threads = 1;
            // The query strings make the eight addresses distinct so that none is dropped as a
            // repeat, while the server still serves page "a" for every one.
            form.ImportUrls(Enumerable.Range(0, 8).Select(i => site.Root + "a?" + i));
            form.toolAnalysis.PerformClick();
            form.toolCancel.PerformClick();
            Ui.Until(() => !form.kworker.IsBusy && form.toolAnalysis.Enabled);
            // At most the page already in flight may add a row once Stop is pressed.
            Assert.InRange(form.resultsGrid.RowCount, 0, 1);
            Assert.True(File.Exists(Path.Combine(form.outputFolder, BrowserForm.ResultsName)));
        }
    }

    [Fact]
    public void Threads_stay_between_1_and_10_and_are_saved()
    {
        using (BrowserForm form = Ui.Open())
        {
            // Twelve clicks each way push past both limits; the label must stop at 10 and at 1.
            for (int i = 0; i < 12; i++) form.btnIncreaseThreads.PerformClick();
            Assert.Equal("Threads: 10", form.label19.Text);
            for (int i = 0; i < 12; i++) form.btnDecreaseThreads.PerformClick();
            Assert.Equal("Threads: 1", form.label19.Text);
            // Every change is written straight to the settings file, so no close is needed before
            // reading it.
            Assert.Contains("Threads=1", File.ReadAllText(BrowserForm.SettingsPath));
        }
    }

    [Fact]
    public void Clear_output_folder_deletes_only_the_files_the_program_wrote()
    {
        using (BrowserForm form = Ui.Open())
        {
            form.ImportUrls(new[] { "http://a.test" });
            File.WriteAllText(Path.Combine(form.outputFolder, BrowserForm.ResultsName), "x");
            File.WriteAllText(Path.Combine(form.outputFolder, "mine.txt"), "x");
            // The import above also leaves its backup list in the output folder, and the assertion
            // expects that file removed along with the results file while the user's own file
            // stays.
            form.ClearOutputFolder();
            Assert.Equal(new[] { "mine.txt" }, Directory.GetFiles(form.outputFolder).Select(Path.GetFileName));
        }
    }

    [Fact]
    public void Backup_lists_older_than_10_days_are_removed_at_start()
    {
        string folder = Path.Combine(Path.GetTempPath(), "astwe-" + Guid.NewGuid().ToString("N"));
        string output = Path.Combine(folder, "out");
        Directory.CreateDirectory(output);
        // Only the write times set below tell the two files apart, at 11 and 9 days old, one on
        // each side of the 10-day limit.
        string old = Path.Combine(output, "urls-backup-20000101.txt"), recent = Path.Combine(output, "urls-backup-20000102.txt");
        File.WriteAllText(old, "");
        File.WriteAllText(recent, "");
        File.SetLastWriteTimeUtc(old, DateTime.UtcNow.AddDays(-11));
        File.SetLastWriteTimeUtc(recent, DateTime.UtcNow.AddDays(-9));
        // Ui.Open writes a settings file pointing the output folder at folder/out, so the form
        // looks in the folder holding both backups.
        using (BrowserForm form = Ui.Open(folder))
        {
            // The pruning may finish after the form opens, so the test waits for the old file to
            // go rather than checking at once.
            Ui.Until(() => !File.Exists(old));
            Assert.True(File.Exists(recent));
        }
    }

    [Fact]
    public void An_item_with_HasExtra_formats_its_value()
    {
        using (Pages site = Site())
        using (BrowserForm form = Ui.Open())
        {
            // Item and ItemDetails are private nested types, reached through reflection to add one
            // more item to the private seoItems list.
            Type itemType = typeof(BrowserForm).GetNestedType("Item", BindingFlags.NonPublic);
            object details = Activator.CreateInstance(typeof(BrowserForm).GetNestedType("ItemDetails", BindingFlags.NonPublic));
            details.GetType().GetProperty("Format").SetValue(details, "[{0}]");
            object item = Activator.CreateInstance(itemType);
            itemType.GetProperty("Name").SetValue(item, "Title");
            itemType.GetProperty("Code").SetValue(item, "//title");
            itemType.GetProperty("HasExtra").SetValue(item, true);
            // With HasExtra set, the value found by Code passes through Details.Format: the title
            // "Page A" in "[{0}]" gives "[Page A]".
            itemType.GetProperty("Details").SetValue(item, details);
            ((IList)typeof(BrowserForm).GetField("seoItems", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Add(item);
            form.ImportUrls(new[] { site.Root + "a" });
            Ui.RunToEnd(form, form.toolAnalysis);
            Assert.Equal("[Page A]", Ui.Cell(form, 0, "Title"));
        }
    }
}
