/*
 * Nested helper types for BrowserForm. The Item and ItemDetails classes carry page and column
 * metadata, and Statistics holds per-run counters. DelegateCache and the small closure classes
 * supply predicates that compare an item's Name or Code against a captured value. BrowserRowWriter
 * copies the form's pageValues into resultsGrid: it looks each column key up in seoItems to decide
 * whether FormatValue reshapes the cell, and it dedups pages through the form's key dictionaries.
 * The task-state and applier classes copy a finished Task's result into a field, storing 0 or ""
 * on fault, and raise a flag last; the first kind marshals onto the form's thread with
 * BeginInvoke, the second runs on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;

public partial class BrowserForm : Form
{
    /// <summary>
    /// Per-run counters whose fields start at 0 or null. RefreshCount reads Total as the number of
    /// rows allowed beyond rowsBeforeRun before it calls EndRun.
    /// </summary>
    public class Statistics
    {
        public string Label;
        public int Found;
        public int Skipped;
        public int Failed;
        public int Total;
        public Statistics()
        {
        }
    }
    /// <summary>
    /// Mutable record of one page item; every property is a bare pass-through to its field with no
    /// checks. Name is what grid column keys are matched against, Code is compared to another
    /// item's Name by the closure classes, and HasExtra decides whether Details is passed to
    /// FormatValue.
    /// </summary>
    private class Item
    {
        private string name;
        private string url;
        private string code;
        private string group;
        private bool isActive;
        private bool isVisible;
        private bool isLocked;
        private int rank;
        private int width;
        private int index;
        private int count;
        /// <summary>
        /// These public collections are not initialised here, so they are null until a caller
        /// assigns them.
        /// </summary>
        public List<KeyValuePair<string, string>> Attributes;
        public List<string> Tags;
        public List<string> Links;
        public bool IsEnabled;
        public bool IsHidden;
        private string note;
        private bool hasExtra;
        private bool isSelected;
        /// <summary>
        /// May be null; the row writers hand it to FormatValue whenever HasExtra is true, without
        /// checking it first.
        /// </summary>
        private ItemDetails details;
        public string Name { get { return name; } set { name = value; } }
        public string Url { get { return url; } set { url = value; } }
        public string Code { get { return code; } set { code = value; } }
        public string Group { get { return group; } set { group = value; } }
        public bool IsActive { get { return isActive; } set { isActive = value; } }
        public bool IsVisible { get { return isVisible; } set { isVisible = value; } }
        public bool IsLocked { get { return isLocked; } set { isLocked = value; } }
        public int Rank { get { return rank; } set { rank = value; } }
        public int Width { get { return width; } set { width = value; } }
        public int Index { get { return index; } set { index = value; } }
        public int Count { get { return count; } set { count = value; } }
        public string Note { get { return note; } set { note = value; } }
        public bool HasExtra { get { return hasExtra; } set { hasExtra = value; } }
        public bool IsSelected { get { return isSelected; } set { isSelected = value; } }
        public ItemDetails Details { get { return details; } set { details = value; } }
    }
    /// <summary>
    /// Plain property bag with no validation; the row writers pass it to the form's FormatValue to
    /// shape a cell value.
    /// </summary>
    private class ItemDetails
    {
        private string publisher;
        private string author;
        private string edition;
        private string isbn;
        private string summary;
        private string language;
        private string format;
        private string location;
        private string status;
        private string condition;
        private string barcode;
        private string notes;
        private string source;
        private int year;
        private bool isReserved;
        private bool isDamaged;
        private bool isDiscounted;
        private int pageCount;
        private int copies;
        private int weight;
        private int price;
        private int quantity;
        private int priority;
        private int score;
        private int sequence;
        private string comment;
        private bool isArchived;
        public string Publisher { get { return publisher; } set { publisher = value; } }
        public string Author { get { return author; } set { author = value; } }
        public string Edition { get { return edition; } set { edition = value; } }
        public string Isbn { get { return isbn; } set { isbn = value; } }
        public string Summary { get { return summary; } set { summary = value; } }
        public string Language { get { return language; } set { language = value; } }
        public string Format { get { return format; } set { format = value; } }
        public string Location { get { return location; } set { location = value; } }
        public string Status { get { return status; } set { status = value; } }
        public string Condition { get { return condition; } set { condition = value; } }
        public string Barcode { get { return barcode; } set { barcode = value; } }
        public string Notes { get { return notes; } set { notes = value; } }
        public string Source { get { return source; } set { source = value; } }
        public int Year { get { return year; } set { year = value; } }
        public bool IsReserved { get { return isReserved; } set { isReserved = value; } }
        public bool IsDamaged { get { return isDamaged; } set { isDamaged = value; } }
        public bool IsDiscounted { get { return isDiscounted; } set { isDiscounted = value; } }
        public int PageCount { get { return pageCount; } set { pageCount = value; } }
        public int Copies { get { return copies; } set { copies = value; } }
        public int Weight { get { return weight; } set { weight = value; } }
        public int Price { get { return price; } set { price = value; } }
        public int Quantity { get { return quantity; } set { quantity = value; } }
        public int Priority { get { return priority; } set { priority = value; } }
        public int Score { get { return score; } set { score = value; } }
        public int Sequence { get { return sequence; } set { sequence = value; } }
        public string Comment { get { return comment; } set { comment = value; } }
        public bool IsArchived { get { return isArchived; } set { isArchived = value; } }
    }
    /// <summary>
    /// Static delegate slots plus the instance methods that serve as their bodies, shared through
    /// the single Instance.
    /// </summary>
    [System.Serializable]
    private sealed class DelegateCache
    {
        /// <summary>
        /// One shared instance, so its methods can be bound to the static delegate fields below.
        /// </summary>
        public static readonly DelegateCache Instance = new DelegateCache();
        /// <summary>
        /// These static delegate fields start null; each must be assigned before it is invoked.
        /// </summary>
        public static Func<Item, string> SelectName;
        public static Func<Item, bool> IsCodeBlank;
        public static Func<Item, bool> IsGroupBlank;
        public static Func<Item, bool> IsCodeEmpty;
        public static Func<Item, bool> IsGroupEmpty;
        public static Func<KeyValuePair<string, object>, string> PairFormatter;
        public static MethodInvoker ClearHandler;
        public static Func<KeyValuePair<string, int>, bool> ZeroValueFilter;
        public static Func<Item, bool> IsCodeMissing;
        public static Func<Item, bool> IsGroupMissing;
        public static Func<Item, bool> IsCodeUnset;
        public static Func<Item, bool> IsGroupUnset;
        public static Func<Item, bool> IsCodeVoid;
        public static Func<Item, bool> IsGroupVoid;
        public static Func<Item, bool> IsCodeNone;
        public static Func<Item, bool> IsGroupNone;
        public static Func<Item, bool> IsCodeNull;
        public static Func<Item, bool> IsGroupNull;
        public static Func<Item, bool> IsCodePresent;
        public static Func<Item, bool> IsGroupPresent;
        public static Func<FileInfo, bool> IsStale;
        public static Func<string, string[]> SplitLine;
        public static Func<string[], bool> HasFieldCount;
        public static Func<string, string[]> SplitRecord;
        public static Func<string[], bool> HasFields;
        public static Func<string, string> NormalizeUri;
        public static Func<string, bool> HasText;
        public static Func<Item, string> ItemName;
        public static Func<NetworkInterface, bool> NetworkUpFilter;
        public static Func<Item, string> ItemLabel;
        internal string ReadName(Item l) { return l.Name; }
        /// <summary>
        /// The == "" test is an ordinal string comparison, so a null Code gives false and a
        /// whitespace-only Code such as " " also gives false.
        /// </summary>
        internal bool CodeIsBlank(Item c) { return c.Code == ""; }
        internal bool GroupIsBlank(Item p) { return p.Group == ""; }
        internal bool IsCodeEmptyValue(Item x) { return x.Code == ""; }
        internal bool IsGroupEmptyValue(Item p) { return p.Group == ""; }
        /// <summary>
        /// Builds Key=Value; for example ("width", 5) gives "width=5", and a null Value gives
        /// "width=" because concatenation treats null as empty.
        /// </summary>
        internal string FormatPair(KeyValuePair<string, object> pair) { return pair.Key + "=" + pair.Value; }
        internal void DoNothing() { }
        /// <summary>
        /// True only when the pair's count is exactly 0, e.g. ("x", 0) but not ("x", -1).
        /// </summary>
        internal bool IsZeroValue(KeyValuePair<string, int> val) { return val.Value == 0; }
        /// <summary>
        /// Because null != "" is true, an item whose Code is null counts as having a code here.
        /// </summary>
        internal bool HasCode(Item x) { return x.Code != ""; }
        internal bool MatchesNoCode(Item p) { return p.Code == ""; }
        internal bool MatchesNoGroup(Item p) { return p.Code == ""; }
        internal bool AnyCodeBlank(Item p) { return p.Code == ""; }
        internal bool AnyGroupBlank(Item p) { return p.Code == ""; }
        internal bool CodeBlankCheck(Item p) { return p.Code == ""; }
        internal bool GroupBlankCheck(Item p) { return p.Code == ""; }
        internal bool CodeEmptyCheck(Item p) { return p.Code == ""; }
        internal bool GroupEmptyCheck(Item p) { return p.Code == ""; }
        internal bool CodeUnsetCheck(Item p) { return p.Code == ""; }
        internal bool GroupUnsetCheck(Item p) { return p.Code == ""; }
        internal bool CodeVoidCheck(Item p) { return p.Code == ""; }
        /// <summary>
        /// The comparison uses UTC on both sides and a strict greater-than: a file last written 10
        /// days and 1 hour ago is stale, one written exactly 10 days ago is not. A missing file
        /// reports a very old default write time, so it counts as stale.
        /// </summary>
        internal bool IsStaleFile(FileInfo file) { return DateTime.UtcNow - file.LastWriteTimeUtc > TimeSpan.FromDays(10); }
        /// <summary>
        /// Plain comma split with no quote handling, so "a,\"b,c\"" yields three parts, and "a,b,"
        /// yields three with the last one empty.
        /// </summary>
        internal string[] SplitCsvLine(string line) { return line.Split(new char[] { ',' }); }
        /// <summary>
        /// String.Split without RemoveEmptyEntries returns at least one element, even "" giving
        /// [""], so any array from the split methods above passes this test.
        /// </summary>
        internal bool HasColumns(string[] cols) { return cols.Length != 0; }
        internal string[] SplitCsvRecord(string line) { return line.Split(new char[] { ',' }); }
        internal bool HasRecordFields(string[] rec) { return rec.Length != 0; }
        internal string ReturnUri(string uri) { return uri; }
        /// <summary>
        /// A null argument throws here instead of returning false.
        /// </summary>
        internal bool TextIsNotEmpty(string str) { return str.Length > 0; }
        internal string ReadItemName(Item x) { return x.Name; }
        /// <summary>
        /// Only interfaces whose status is exactly Up pass; Testing, Dormant and Unknown are all
        /// excluded.
        /// </summary>
        internal bool IsNetworkUp(NetworkInterface nic) { return nic.OperationalStatus == OperationalStatus.Up; }
        internal string ReadItemLabel(Item x) { return x.Name; }
    }
    /// <summary>
    /// RawSource must be set before ContainsText runs. The match lowercases both sides with the
    /// current culture and then does a substring search, so "Hello World" contains "WORLD".
    /// </summary>
    private sealed class SourceFilter
    {
        public string RawSource;
        internal bool ContainsText(string w) { return RawSource.ToLower().Contains(w.ToLower()); }
    }
    /// <summary>
    /// Job and Form must both be set before Run. Run loads the job's next page and hands the result
    /// straight to the form's ReadPage.
    /// </summary>
    private sealed class BrowserJobRunner
    {
        public BrowserJob Job;
        public BrowserForm Form;
        internal void Run() { Form.ReadPage(Job.LoadNext()); }
    }
    /// <summary>
    /// Captures one Target item; the three methods test the same thing, matching items whose Code
    /// equals Target.Name. Matcher is a slot for a delegate and is not read here.
    /// </summary>
    private sealed class ItemCodeClosure
    {
        public Item Target;
        public Func<Item, bool> Matcher;
        internal bool MatchesTarget(Item c) { return c.Code == Target.Name; }
        internal bool MatchesTargetOne(Item x) { return x.Code == Target.Name; }
        internal bool MatchesTargetTwo(Item c) { return c.Code == Target.Name; }
    }
    /// <summary>
    /// Same shape as ItemCodeClosure, capturing a Parent item so that its children can be selected
    /// by Code.
    /// </summary>
    private sealed class ParentCodeClosure
    {
        public Item Parent;
        public Func<Item, bool> ParentMatcher;
        /// <summary>
        /// An item matches when its Code equals Parent's Name, compared ordinally and
        /// case-sensitively.
        /// </summary>
        internal bool MatchesParent(Item c) { return c.Code == Parent.Name; }
        /// <summary>
        /// This is the same ordinal Code-to-Parent.Name test as MatchesParent.
        /// </summary>
        internal bool MatchesParentOne(Item x) { return x.Code == Parent.Name; }
        internal bool MatchesParentTwo(Item c) { return c.Code == Parent.Name; }
    }
    /// <summary>
    /// Captures only the Parent item, with no delegate slot.
    /// </summary>
    private sealed class ParentNameClosure
    {
        public Item Parent;
        /// <summary>
        /// An item matches when its Code equals Parent's Name, compared ordinally and
        /// case-sensitively.
        /// </summary>
        internal bool MatchesParentName(Item x) { return x.Code == Parent.Name; }
        internal bool MatchesParentNameTwo(Item c) { return c.Code == Parent.Name; }
    }
    /// <summary>
    /// Owner must be set before any call. AddRow always appends a fresh row per new page, while
    /// UpdateRow keeps one row per browser job and rewrites it.
    /// </summary>
    private sealed class BrowserRowWriter
    {
        public BrowserForm Owner;
        /// <summary>
        /// This is the index into browserJobs of the browser whose row UpdateRow writes.
        /// </summary>
        public int browserNumber;
        internal void AddRow() {
            // Rows here are deduplicated by this key, not by the raw address text.
            string url = Owner.CurrentPageKey();
            // The empty check runs first, so an empty URL never becomes a key in openedPageKeys and
            // never adds a row. A row is added only when TryAdd accepts the URL.
            if (url != "" && Owner.openedPageKeys.TryAdd(url, false))
            {
                // Rows.Add returns the index of the row it appended, and r is then used to address
                // each cell.
                int r = Owner.resultsGrid.Rows.Add();
                // The first cell takes whatever text the toolbar address box holds at this moment.
                Owner.resultsGrid[StringConstants.de, r].Value = Owner.webBrowserToolStripTextBox.Text;
                // Each page value goes into the grid column whose name is the value's key.
                foreach (KeyValuePair<string, string> col in Owner.pageValues)
                {
                    // The pipe replacement happens before FormatValue, so FormatValue receives the
                    // replaced text.
                    string cv = col.Value.Replace("|", StringConstants.dg);
                    // Only the column key is trimmed, so " Title " matches an item named "Title",
                    // but an item named " Title" would not match. The first matching item with
                    // HasExtra set decides the formatting; items without it are skipped.
                    foreach (Item t in Owner.seoItems.Where(x => x.Name == col.Key.Trim()))
                    {
                        if (t.HasExtra)
                        {
                            cv = Owner.FormatValue(t.Details, cv);
                            break;
                        }
                    }
                    // Non-empty values lose every Environment.NewLine sequence and have semicolons
                    // turned into commas, so "a;b" is stored as "a,b".
                    Owner.resultsGrid[col.Key, r].Value = cv.Length>0? cv.Replace(Environment.NewLine, "").Replace(";", ","): "";
                }
            }
        }
        /// <summary>
        /// browserNumber must be a valid index into browserJobs. The job's _currentRowNumber, where
        /// -1 means no row yet, ties all writes for that job to one grid row.
        /// </summary>
        internal void UpdateRow() {
            // The dedup key is the UrlKey result, but the row shows the raw CurrentAddress() value.
            string url = Owner.UrlKey(Owner.browserJobs[browserNumber].CurrentAddress());
            // TryAdd returns false when the key is already present, which sends a repeat address
            // to the else branch below.
            if (Owner.analyzedPageKeys.TryAdd(url, false))
            {
                // A row is created only once per job; a later new URL for the same job writes into
                // that same row unless _currentRowNumber is set back to -1.
                if (Owner.browserJobs[browserNumber]._currentRowNumber == -1)
                {
                    Owner.browserJobs[browserNumber]._currentRowNumber = Owner.resultsGrid.Rows.Add();
                }
                Owner.resultsGrid[StringConstants.dh, Owner.browserJobs[browserNumber]._currentRowNumber].Value = Owner.browserJobs[browserNumber].CurrentAddress();
                foreach (KeyValuePair<string, string> col in Owner.pageValues)
                {
                    string cv = col.Value.Replace("|", StringConstants.dj);
                    foreach (Item t in Owner.seoItems.Where(x => x.Name == col.Key.Trim()))
                    {
                        if (t.HasExtra)
                        {
                            cv = Owner.FormatValue(t.Details, cv);
                            break;
                        }
                    }
                    // Unlike AddRow, the value is written without removing newlines or semicolons,
                    // and an empty value does overwrite the cell.
                    Owner.resultsGrid[col.Key, Owner.browserJobs[browserNumber]._currentRowNumber].Value = cv;
                }
            } else
            {
                // This branch runs when the URL was already seen. It rewrites the same row only if
                // UpdateRow already assigned one (the row number is not -1) and the URL is still a
                // key in analyzedPageKeys. A URL seen before the row was assigned gets no write here.
                if (Owner.browserJobs[browserNumber]._currentRowNumber != -1 && Owner.analyzedPageKeys.ContainsKey(url))
                {
                    // The address goes into a different named column than the one used on the
                    // first write.
                    Owner.resultsGrid[StringConstants.dl, Owner.browserJobs[browserNumber]._currentRowNumber].Value = Owner.browserJobs[browserNumber].CurrentAddress();
                    foreach (KeyValuePair<string, string> col in Owner.pageValues)
                    {
                        string cv = col.Value.Replace("|", StringConstants.dn);
                        foreach (Item t in Owner.seoItems.Where(x => x.Name == col.Key.Trim()))
                        {
                            if (t.HasExtra)
                            {
                                cv = Owner.FormatValue(t.Details, cv);
                                break;
                            }
                        }
                        // Whitespace-only values are skipped so that a later partial read cannot
                        // blank cells filled by an earlier pass.
                        if (cv.Trim() != "")
                            Owner.resultsGrid[col.Key, Owner.browserJobs[browserNumber]._currentRowNumber].Value = cv;
                    }
                }
            }
        }
        /// <summary>
        /// Shows the current row count after a fixed prefix, then checks the stop limit.
        /// </summary>
        internal void RefreshCount() {
            Owner.lblSummary.Text = StringConstants.dq + Owner.resultsGrid.RowCount;
            // This fires on every refresh while the row count is at or above the limit, not just
            // once. For example, with rowsBeforeRun = 100 and runStatistics.Total = 50, EndRun runs
            // from 150 rows on.
            if (Owner.resultsGrid.RowCount >= Owner.rowsBeforeRun + Owner.runStatistics.Total)
            {
                Owner.EndRun();
            }
        }
    }
    /// <summary>
    /// Holds one grid column pair; the key is trimmed before it is compared, as in the row writers'
    /// lookups.
    /// </summary>
    private sealed class ColumnNameClosure
    {
        public KeyValuePair<string, string> col;
        public Func<Item, bool> ColumnMatcher;
        internal bool MatchesColumn(Item x) { return x.Name == col.Key.Trim(); }
    }
    private sealed class ColumnUpdateClosure
    {
        public KeyValuePair<string, string> col;
        public Func<Item, bool> Matcher;
        internal bool MatchesColumnOne(Item x) { return x.Name == col.Key.Trim(); }
    }
    private sealed class ColumnPatchClosure
    {
        public KeyValuePair<string, string> col;
        public Func<Item, bool> Matcher;
        internal bool MatchesColumnTwo(Item x) { return x.Name == col.Key.Trim(); }
    }
    /// <summary>
    /// Unlike the column closures, the key is not trimmed, so " Title" does not match an item named
    /// "Title".
    /// </summary>
    private sealed class RecordKeyClosure
    {
        public KeyValuePair<string, string> rec;
        public Func<Item, bool> Matcher;
        internal bool MatchesRecord(Item x) { return x.Name == rec.Key; }
    }
    /// <summary>
    /// Compares against a plain captured column name using ordinal equality.
    /// </summary>
    private sealed class ColumnNameMatch
    {
        public string colName;
        public Func<Item, bool> Matcher;
        internal bool MatchesColumnName(Item x) { return x.Name == colName; }
    }
    /// <summary>
    /// Same untrimmed key-to-Name match as RecordKeyClosure.
    /// </summary>
    private sealed class KeyMatchClosure
    {
        public KeyValuePair<string, string> Pair;
        public Func<Item, bool> Matcher;
        internal bool MatchesPair(Item x) { return x.Name == Pair.Key; }
    }
    /// <summary>
    /// Same untrimmed key-to-Name match as RecordKeyClosure.
    /// </summary>
    private sealed class RecordMatchClosure
    {
        public KeyValuePair<string, string> rec;
        public Func<Item, bool> Matcher;
        internal bool MatchesRecordOne(Item x) { return x.Name == rec.Key; }
    }
    /// <summary>
    /// Result and Done are written only on the form's thread, through BeginInvoke, so code there
    /// can poll Done and then read Result.
    /// </summary>
    private sealed class IntTaskState
    {
        public int Result;
        public bool Done;
        public BrowserForm Owner;
        /// <summary>
        /// The signature fits a task continuation. BeginInvoke needs the form's window handle to
        /// exist, and the body runs later on the form's thread.
        /// </summary>
        internal void OnIntTaskCompleted(Task<int> task) {
            Owner.BeginInvoke(new Action(() => {
                // Only a faulted task has a non-null Exception; in that case the stored result is
                // 0 instead of rethrowing.
                if (task.Exception == null)
                {
                    Result = task.Result;
                }
                else
                {
                    Result = 0;
                }
                // The task is disposed only after its result has been copied out.
                task.Dispose();
                // Done is set last, so seeing it true on the form's thread means Result is already
                // written.
                Done = true;
            }));
        }
    }
    /// <summary>
    /// Does the same work as IntTaskState's continuation, but synchronously on the caller's thread.
    /// If the task has not finished, reading Result blocks until it does.
    /// </summary>
    private sealed class IntTaskApplier
    {
        public System.Threading.Tasks.Task<int> Task;
        public IntTaskState Holder;
        internal void Apply() {
            if (Task.Exception == null)
            {
                Holder.Result = Task.Result;
            }
            else
            {
                Holder.Result = 0;
            }
            Task.Dispose();
            Holder.Done = true;
        }
    }
    /// <summary>
    /// Same pattern as IntTaskState for a height value: 0 on fault, and processed is raised after
    /// height is written.
    /// </summary>
    private sealed class HeightTaskState
    {
        public int height;
        public bool processed;
        public BrowserForm Owner;
        /// <summary>
        /// Marshals onto the form's thread; nothing changes until that queued action runs.
        /// </summary>
        internal void OnHeightTaskCompleted(Task<int> task) {
            Owner.BeginInvoke(new Action(() => {
                if (task.Exception == null)
                {
                    height = task.Result;
                }
                else
                {
                    height = 0;
                }
                task.Dispose();
                processed = true;
            }));
        }
    }
    /// <summary>
    /// Synchronous counterpart of HeightTaskState's continuation; an unfinished task makes the
    /// Result read block.
    /// </summary>
    private sealed class HeightTaskApplier
    {
        public Task<int> task;
        public HeightTaskState Holder;
        internal void ApplyHeight() {
            if (task.Exception == null)
            {
                Holder.height = task.Result;
            }
            else
            {
                Holder.height = 0;
            }
            task.Dispose();
            Holder.processed = true;
        }
    }
    /// <summary>
    /// Holds only the processed flag and the owner, because the string result is written to the
    /// form itself.
    /// </summary>
    private sealed class TextTaskState
    {
        public bool processed;
        public BrowserForm Owner;
        /// <summary>
        /// The text result goes into the form's ScriptResult rather than this holder. A fault stores ""
        /// instead of leaving the old value.
        /// </summary>
        internal void OnTextTaskCompleted(Task<string> task) {
            Owner.BeginInvoke(new Action(() => {
                if (task.Exception == null)
                {
                    Owner.ScriptResult = task.Result;
                }
                else
                {
                    Owner.ScriptResult = "";
                }
                task.Dispose();
                processed = true;
            }));
        }
    }
    /// <summary>
    /// Synchronous counterpart of TextTaskState; processed is raised on the holder after
    /// ScriptResult is set.
    /// </summary>
    private sealed class TextTaskApplier
    {
        public Task<string> task;
        public TextTaskState Holder;
        /// <summary>
        /// This writes ScriptResult on the calling thread, with no BeginInvoke.
        /// </summary>
        internal void ApplyText() {
            if (task.Exception == null)
            {
                Holder.Owner.ScriptResult = task.Result;
            }
            else
            {
                Holder.Owner.ScriptResult = "";
            }
            task.Dispose();
            Holder.processed = true;
        }
    }
}
