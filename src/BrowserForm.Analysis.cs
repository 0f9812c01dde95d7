/*
 * Runs the batch analysis. StartRun turns a URL list into one queue without blanks or repeat keys,
 * builds one hidden browser job per thread and starts kworker, whose DoWork gives each job a
 * thread and waits for all of them. Each thread keeps calling its runner until stopping is set or
 * the queue is empty, and ReadPage writes a loaded page's row and counts on the form's thread.
 * Once every thread has ended, EndRun writes the results CSV and the error list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

public partial class BrowserForm : Form
{
    private List<BrowserJob> browserJobs = new List<BrowserJob>();
    private ConcurrentQueue<string> queue = new ConcurrentQueue<string>();
    /// <summary>
    /// Failed addresses, added on the form's thread in ReadPage and written by EndRun as the error
    /// list.
    /// </summary>
    private readonly List<string> errorUrls = new List<string>();
    /// <summary>The run's statistics; rowsBeforeRun is the grid's row count when the run started.</summary>
    internal Statistics runStatistics = new Statistics();
    internal int rowsBeforeRun;
    /// <summary>
    /// Each loader reads this between pages, and the form's thread sets it; volatile lets the loops
    /// see the write without a lock.
    /// </summary>
    private volatile bool stopping;
    /// <summary>
    /// Lets EndRun write the files once per run, though both worker completion and form closing
    /// call it.
    /// </summary>
    private bool running;

    private void toolAnalysis_Click(object sender, EventArgs e) { StartRun(urls); }

    private void toolRefreshErrorURL_Click(object sender, EventArgs e)
    {
        string errors = Path.Combine(outputFolder, ErrorListName);
        StartRun(File.Exists(errors) ? File.ReadAllLines(errors) : new string[0]);
    }

    /// <summary>Runs the URLs, repeats by key dropped, with one loading browser per thread.</summary>
    private void StartRun(IEnumerable<string> list)
    {
        if (kworker.IsBusy) return;
        runStatistics = new Statistics();
        queue = new ConcurrentQueue<string>();
        HashSet<string> keys = new HashSet<string>();
        foreach (string url in list.Where(u => u.Trim() != ""))
        {
            if (keys.Add(UrlKey(url))) queue.Enqueue(url.Trim()); else runStatistics.Skipped++;
        }
        if (queue.IsEmpty)
        {
            toolStripStatusLabel2.Text = "There are no URLs to analyze.";
            return;
        }
        runStatistics.Total = queue.Count;
        rowsBeforeRun = resultsGrid.RowCount;
        analyzedPageKeys.Clear();
        errorUrls.Clear();
        browserJobs.ForEach(job => job.Browser.Dispose());
        // The old browsers are disposed first, and jobs are built here, so a thread count changed
        // later applies from the next run.
        browserJobs = Enumerable.Range(0, threads).Select(i => new BrowserJob(i, queue)).ToList();
        stopping = false;
        running = true;
        toolAnalysis.Enabled = false;
        toolCancel.Enabled = true;
        toolStripStatusLabel2.Text = "Analyzing " + runStatistics.Total + " URLs";
        kworker.RunWorkerAsync();
    }

    private void kworker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Background threads don't keep the process alive after the form closes; Join holds back
        // RunWorkerCompleted, and so EndRun, until every loader has ended.
        List<Thread> loaders = browserJobs.Select(job => new Thread(() => RunJob(job)) { IsBackground = true }).ToList();
        loaders.ForEach(t => t.Start());
        loaders.ForEach(t => t.Join());
    }

    /// <summary>
    /// stopping is checked only between pages, so a page in flight is finished first; exceptions
    /// are swallowed only once the form is disposed.
    /// </summary>
    private void RunJob(BrowserJob job)
    {
        BrowserJobRunner runner = new BrowserJobRunner { Job = job, Form = this };
        try
        {
            while (!stopping && !queue.IsEmpty) runner.Run();
        }
        catch (Exception) when (IsDisposed)
        {
        }
    }

    private void kworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) { EndRun(); }

    /// <summary>Reads a loaded page into pageValues and writes its row on the form's thread.</summary>
    private void ReadPage(BrowserJob job)
    {
        if (job == null) return;
        Dictionary<string, string> values = ReadItems(job.Source);
        // The start script runs only after a successful load and is not awaited; a failed
        // evaluation reaches state.OnTextTaskCompleted as a faulted task.
        if (job.Error == null && startScript.Trim() != "")
        {
            TextTaskState state = new TextTaskState { Owner = this };
            job.Browser.EvaluateScriptAsync(startScript).ContinueWith(t => {
                if (!t.Result.Success) throw new InvalidOperationException(t.Result.Message);
                return Convert.ToString(t.Result.Result);
            }).ContinueWith(state.OnTextTaskCompleted);
        }
        // Invoke waits for the form's thread, so the loader moves on only after its row, counts
        // and colour are set.
        Invoke(new Action(() => {
            pageValues = values;
            BrowserRowWriter writer = new BrowserRowWriter { Owner = this, browserNumber = job.Number };
            writer.UpdateRow();
            if (job.Error == null) runStatistics.Found++; else { runStatistics.Failed++; errorUrls.Add(job.CurrentAddress()); }
            if (job._currentRowNumber != -1)
            {
                resultsGrid.Rows[job._currentRowNumber].Tag = job.Error == null;
                ColourRow(resultsGrid.Rows[job._currentRowNumber]);
            }
            writer.RefreshCount();
        }));
        if (stopScript.Trim() != "") job.Browser.EvaluateScriptAsync(stopScript);
    }

    /// <summary>Ends a run, once: stops the threads and writes the results and the error list.</summary>
    private void EndRun()
    {
        if (!running) return;
        running = false;
        stopping = true;
        // A header line, then every grid row including earlier runs'; fields are quoted with inner
        // quotes doubled (He said "hi" gives "He said ""hi""").
        File.WriteAllLines(OutputFile(ResultsName), new[] { resultsGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText) }
            .Concat(resultsGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))))
            .Select(fields => string.Join(",", fields.Select(f => "\"" + f.Replace("\"", "\"\"") + "\""))));
        File.WriteAllLines(OutputFile(ErrorListName), errorUrls);
        lTotalCompleted.Text = "Completed: " + runStatistics.Found;
        lTotalIncomplete.Text = "Not Completed: " + runStatistics.Failed;
        toolAnalysis.Enabled = true;
        toolCancel.Enabled = false;
        toolStripStatusLabel2.Text = "Analysis ended: " + runStatistics.Found + " loaded, " + runStatistics.Failed + " failed, " + runStatistics.Skipped + " repeats skipped";
    }

    private void toolCancel_Click(object sender, EventArgs e)
    {
        // Only raises the flag: loaders finish their current page, kworker completes and EndRun
        // writes the files.
        stopping = true;
        toolCancel.Enabled = false;
        toolStripStatusLabel2.Text = "Stopping after the pages in flight...";
    }

    private void btnIncreaseThreads_Click(object sender, EventArgs e) { SetThreads(threads + 1); }

    private void btnDecreaseThreads_Click(object sender, EventArgs e) { SetThreads(threads - 1); }

    private void SetThreads(int count)
    {
        threads = ThreadBound(count);
        label19.Text = "Threads: " + threads;
        SaveSettings();
    }

    /// <summary>The thread buttons keep 1 to 10 loading browsers.</summary>
    private static int ThreadBound(int count) { return Math.Max(1, Math.Min(10, count)); }

    private void toolSelectFolder_Click(object sender, EventArgs e)
    {
        using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = outputFolder })
        {
            if (dialog.ShowDialog(this) != DialogResult.OK) return;
            outputFolder = dialog.SelectedPath;
            SaveSettings();
            toolStripStatusLabel2.Text = "Output folder: " + outputFolder;
        }
    }

    private void toolOpenOutputFolder_Click(object sender, EventArgs e)
    {
        try
        {
            Directory.CreateDirectory(outputFolder);
            Process.Start(outputFolder);
        }
        catch (Exception ex)
        {
            toolStripStatusLabel2.Text = ex.Message;
        }
    }

    private void toolClearOutputFolder_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show(this, "Delete the files this program wrote in " + outputFolder + "?", "Clear output folder", MessageBoxButtons.YesNo) == DialogResult.Yes) ClearOutputFolder();
    }

    internal void ClearOutputFolder()
    {
        if (!Directory.Exists(outputFolder)) return;
        // Dated backups plus the results and error list; File.Delete raises no error for a missing
        // file, so absent ones need no check.
        foreach (string file in Directory.GetFiles(outputFolder, BackupPattern).Concat(new[] { ResultsName, ErrorListName }.Select(n => Path.Combine(outputFolder, n))))
        {
            File.Delete(file);
        }
        toolStripStatusLabel2.Text = "Output folder cleared";
    }

    /// <summary>Removes the URL list backups older than 10 days.</summary>
    private void worker_DoWork(object sender, DoWorkEventArgs e)
    {
        if (!Directory.Exists(outputFolder)) return;
        // Each backup is tested by DelegateCache.Instance.IsStaleFile; this runs on worker, which
        // the form starts when it loads.
        foreach (FileInfo file in new DirectoryInfo(outputFolder).GetFiles(BackupPattern).Where(DelegateCache.Instance.IsStaleFile))
        {
            file.Delete();
        }
    }
}
