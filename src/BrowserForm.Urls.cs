/*
 * Keeps the URL list that Analyze runs over. Importing, removing, filtering and clearing each
 * change the list, then call UrlsChanged, which rewrites the day's backup in the output folder.
 * Entries stay unique by UrlKey, and AskText is the small dialog that several commands share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

public partial class BrowserForm : Form
{
    internal const string ResultsName = "results.csv";
    internal const string ErrorListName = "error-urls.txt";
    internal const string BackupPattern = "urls-backup-*.txt";
    /// <summary>The URL list that Analyze runs over.</summary>
    internal readonly List<string> urls = new List<string>();

    /// <summary>
    /// One backup per day from the local clock, so every change that day overwrites the same file;
    /// the name matches BackupPattern.
    /// </summary>
    internal string BackupName { get { return "urls-backup-" + DateTime.Now.ToString("yyyyMMdd") + ".txt"; } }

    private string OutputFile(string name)
    {
        // The folder is made before the path is handed out, so writes don't fail in a folder never
        // made or since deleted.
        Directory.CreateDirectory(outputFolder);
        return Path.Combine(outputFolder, name);
    }

    private void toolImport_Click(object sender, EventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog { Filter = "URL lists (*.txt;*.csv)|*.txt;*.csv|All files|*.*" })
        {
            if (dialog.ShowDialog(this) == DialogResult.OK) ImportUrls(File.ReadAllLines(dialog.FileName));
        }
    }

    private void btnImportURLs_Click(object sender, EventArgs e) { toolImport_Click(sender, e); }

    private void toolPasteURLs_Click(object sender, EventArgs e) { ImportUrls(Clipboard.GetText().Split('\n')); }

    /// <summary>Adds each line's URL (the first field of a CSV line), skipping blanks and keys already listed.</summary>
    internal void ImportUrls(IEnumerable<string> lines)
    {
        // Seeded with the list's keys, so a URL seen before, in this import or earlier, is skipped
        // and the first spelling kept.
        HashSet<string> keys = new HashSet<string>(urls.Select(UrlKey));
        foreach (string line in lines)
        {
            string url = DelegateCache.Instance.SplitCsvLine(line)[0].Trim();
            if (url != "" && keys.Add(UrlKey(url))) urls.Add(url);
        }
        UrlsChanged();
    }

    private void toolRemoveURS_Click(object sender, EventArgs e)
    {
        string[] answer = AskText("Remove URLs", true, new[] { "URLs to remove, one a line:" }, "");
        if (answer != null) RemoveUrls(answer[0]);
    }

    internal void RemoveUrls(string text)
    {
        // Each line is keyed like the list, so case and trailing slashes don't matter: 'A.com/'
        // removes 'a.com'.
        HashSet<string> keys = new HashSet<string>(text.Split('\n').Select(UrlKey));
        urls.RemoveAll(url => keys.Contains(UrlKey(url)));
        UrlsChanged();
    }

    private void toolClearList_Click(object sender, EventArgs e)
    {
        urls.Clear();
        UrlsChanged();
    }

    private void btnFilterURLList_Click(object sender, EventArgs e)
    {
        string[] answer = AskText("Filter URLs", false, new[] { "Keep the URLs that contain:" }, "");
        if (answer != null) FilterUrls(answer[0]);
    }

    internal void FilterUrls(string word)
    {
        if (word == "") return;
        SourceFilter filter = new SourceFilter();
        // One SourceFilter is reused, its RawSource set to each URL in turn; URLs for which
        // ContainsText is false are removed.
        urls.RemoveAll(url => { filter.RawSource = url; return !filter.ContainsText(word); });
        UrlsChanged();
    }

    /// <summary>Rewrites the URL list backup and says how many URLs the list holds.</summary>
    private void UrlsChanged()
    {
        File.WriteAllLines(OutputFile(BackupName), urls);
        toolStripStatusLabel2.Text = urls.Count + " URLs in the list";
    }

    private void ToolBackURLList_Click(object sender, EventArgs e) { browser.Load(Path.Combine(outputFolder, BackupName)); }

    private void toolErrorURLList_Click(object sender, EventArgs e) { browser.Load(Path.Combine(outputFolder, ErrorListName)); }

    /// <summary>A small dialog with a caption and a text box for each value; null when it is not confirmed.</summary>
    private string[] AskText(string title, bool multiline, string[] captions, params string[] values)
    {
        // Height grows with the boxes: two multiline values give 90 + 2 × 140 = 370.
        using (Form dialog = new Form { Text = title, Width = 480, Height = 90 + values.Length * (multiline ? 140 : 50), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
        {
            TextBox[] boxes = values.Select(v => new TextBox { Text = v, Multiline = multiline, AcceptsReturn = multiline, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Top, Height = multiline ? 120 : 24 }).ToArray();
            // Top-docked controls stack with the last added on top, so adding in reverse puts the
            // first caption at the top with its box below.
            for (int i = values.Length - 1; i >= 0; i--)
            {
                dialog.Controls.Add(boxes[i]);
                dialog.Controls.Add(new Label { Text = captions[i], Dock = DockStyle.Top });
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            dialog.Controls.Add(ok);
            // Multiline boxes take Enter as a new line, so only a single-line dialog confirms on
            // Enter.
            if (!multiline) dialog.AcceptButton = ok;
            return dialog.ShowDialog(this) == DialogResult.OK ? boxes.Select(b => b.Text).ToArray() : null;
        }
    }
}
