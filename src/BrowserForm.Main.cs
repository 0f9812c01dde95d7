/*
 * Builds the results grid and the browser pane in code; the pane's events, raised off the form's
 * thread, are posted back through OnUi. Loading reads the settings file, sets the four SEO items
 * with a grid column each after the URL column, and starts the backup cleanup; closing ends any
 * run and saves settings. ReadItems pulls item values out of page source for both browsing and
 * runs, and UrlKey gives the key the repeat checks use.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CefSharp.WinForms;
using HtmlAgilityPack;

public partial class BrowserForm : Form
{
    /// <summary>The plain settings file: one key=value line each, the value escaped as in a URI.</summary>
    internal static string SettingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ASTWebExtractor", "settings.txt");
    internal DataGridView resultsGrid;
    internal ChromiumWebBrowser browser;
    private List<Item> seoItems = new List<Item>();
    private Dictionary<string, string> pageValues = new Dictionary<string, string>();
    private ConcurrentDictionary<string, bool> openedPageKeys = new ConcurrentDictionary<string, bool>();
    private ConcurrentDictionary<string, bool> analyzedPageKeys = new ConcurrentDictionary<string, bool>();
    internal string outputFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ASTWebExtractor");
    internal int threads = 2;
    internal string startScript = "";
    internal string stopScript = "";
    private bool highlight = true;
    private string scriptResult = "";

    public BrowserForm()
    {
        InitializeComponent();
        // With AllowUserToAddRows off the grid has no blank new row, so RowCount and the CSV hold
        // only real rows.
        resultsGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, BackgroundColor = SystemColors.Window };
        splitContainer1.Panel1.Controls.Add(resultsGrid);
        panelTransperent.Visible = false;
        panelTransperent.BringToFront();
        browser = new ChromiumWebBrowser("") { Dock = DockStyle.Fill };
        toolStripContainer1.ContentPanel.Controls.Add(browser);
        browser.AddressChanged += (s, e) => OnUi(() => webBrowserToolStripTextBox.Text = e.Address);
        // A load error shows its text and clears rowPending, so no row is added for that page if
        // the error is handled before loading ends.
        browser.LoadError += (s, e) => OnUi(() => { toolStripStatusLabel2.Text = e.ErrorText; rowPending = false; });
        browser.LoadingStateChanged += (s, e) => OnUi(() => OnBrowserLoading(e));
    }

    /// <summary>Runs what the browser pane's events ask for on the form's thread, unless the window is gone.</summary>
    private void OnUi(Action action)
    {
        try
        {
            // BeginInvoke posts without waiting, so a browser thread never blocks on the form;
            // with no handle the event is dropped, and the catch covers a handle destroyed after
            // the check.
            if (IsHandleCreated) BeginInvoke(action);
        }
        catch (InvalidOperationException)
        {
        }
    }

    /// <summary>The text the start script last returned, shown in label10.</summary>
    internal string ScriptResult
    {
        get { return scriptResult; }
        set { scriptResult = value; label10.Text = value; }
    }

    private void Form1_Load(object sender, EventArgs e)
    {
        LoadSettings();
        // XPath queries; ReadItems takes a meta element's content attribute and any other
        // element's text.
        seoItems = new List<Item> {
            new Item { Name = "Title", Code = "//title" },
            new Item { Name = "Description", Code = "//meta[@name='description']" },
            new Item { Name = "Keywords", Code = "//meta[@name='keywords']" },
            new Item { Name = "H1", Code = "//h1" } };
        // The URL column comes first, named by StringConstants.de and titled URL; each item's
        // column follows, named and titled by the item.
        resultsGrid.Columns.Add(StringConstants.de, "URL");
        foreach (Item item in seoItems)
        {
            resultsGrid.Columns.Add(item.Name, item.Name);
        }
        resultsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        new BrowserRowWriter { Owner = this }.RefreshCount();
        label19.Text = "Threads: " + threads;
        ScriptResult = "";
        label11.Text = toolStripStatusLabel2.Text = "";
        LayoutPanes();
        ActiveControl = webBrowserToolStripTextBox.Control;
        worker.RunWorkerAsync();
    }

    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Ends a run still in progress so its results and errors are written; with none, EndRun
        // returns at once.
        EndRun();
        SaveSettings();
    }

    private void LoadSettings()
    {
        if (!File.Exists(SettingsPath)) return;
        foreach (string line in File.ReadAllLines(SettingsPath))
        {
            // A line is split at its first '=', so a value may contain '='; a line with none gives
            // an empty key, which matches no case and is ignored, as unknown keys are.
            int split = line.IndexOf('=');
            string value = Uri.UnescapeDataString(line.Substring(split + 1));
            switch (line.Substring(0, Math.Max(split, 0)))
            {
                case "OutputFolder": outputFolder = value; break;
                // An unreadable count parses as 0, which ThreadBound makes 1; Threads=25 becomes
                // 10.
                case "Threads": int.TryParse(value, out threads); threads = ThreadBound(threads); break;
                case "StartScript": startScript = value; break;
                case "StopScript": stopScript = value; break;
            }
        }
    }

    internal void SaveSettings()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
        // Escaping keeps a multi-line script on one line: a line break is written as %0A, and
        // LoadSettings unescapes it.
        File.WriteAllLines(SettingsPath, new[] {
            "OutputFolder=" + Uri.EscapeDataString(outputFolder),
            "Threads=" + threads,
            "StartScript=" + Uri.EscapeDataString(startScript),
            "StopScript=" + Uri.EscapeDataString(stopScript) });
    }

    /// <summary>A URL's key: trimmed, lower case, no trailing "/".</summary>
    private string UrlKey(string url)
    {
        return url.Trim().ToLower().TrimEnd('/');
    }

    /// <summary>The values of the SEO items in a page's source, by item name; several matches are joined with "|".</summary>
    private Dictionary<string, string> ReadItems(string source)
    {
        HtmlAgilityPack.HtmlDocument page = new HtmlAgilityPack.HtmlDocument();
        page.LoadHtml(source ?? "");
        Dictionary<string, string> values = new Dictionary<string, string>();
        foreach (Item item in seoItems)
        {
            // SelectNodes gives null when nothing matches; that becomes no nodes, and so an empty
            // value.
            IEnumerable<HtmlNode> nodes = page.DocumentNode.SelectNodes(item.Code) ?? Enumerable.Empty<HtmlNode>();
            // Entities are decoded and each value trimmed: two h1 headings 'A' and 'B' give 'A|B'.
            values[item.Name] = string.Join("|", nodes.Select(n => HtmlEntity.DeEntitize(n.Name == "meta" ? n.GetAttributeValue("content", "") : n.InnerText).Trim()));
        }
        return values;
    }

    private string FormatValue(ItemDetails details, string value)
    {
        // The value fills {0} of details.Format; a format with no {0} drops it.
        return string.Format(details.Format, value);
    }

    private void ColourRow(DataGridViewRow row)
    {
        // Rows without a Tag, or all rows while highlighting is off, get Color.Empty and the
        // grid's default; true takes the Completed label's colour, false the Not Completed one's.
        row.DefaultCellStyle.ForeColor = !highlight || row.Tag == null ? Color.Empty : (bool)row.Tag ? lTotalCompleted.ForeColor : lTotalIncomplete.ForeColor;
    }

    private void btnHighlight_Click(object sender, EventArgs e)
    {
        highlight = !highlight;
        btnHighlight.Text = highlight ? "Hi&ghlight off" : "Hi&ghlight on";
        btnHighlight.ToolTipText = highlight ? "Toggle highlighting off" : "Toggle highlighting on";
        foreach (DataGridViewRow row in resultsGrid.Rows)
        {
            ColourRow(row);
        }
    }

    private void btnHealthHide_Click(object sender, EventArgs e)
    {
        // Collapsing Panel1 hides the grid side and gives the browser the whole width, so the
        // layout is redone.
        splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
        btnHealthHide.ToolTipText = (splitContainer1.Panel1Collapsed ? "Show" : "Hide") + " health analysis section";
        LayoutPanes();
    }

    private void toolClear_Click(object sender, EventArgs e)
    {
        toolStripStatusLabel2.Text = label10.Text = label11.Text = "";
    }

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
        MessageBox.Show(this, Text + Environment.NewLine + "Version " + Application.ProductVersion, "About");
    }

    private void menuFile_DropDownOpened(object sender, EventArgs e) { menuFile.ForeColor = Color.Black; }
    private void menuFile_DropDownClosed(object sender, EventArgs e) { menuFile.ForeColor = Color.White; }
    private void ListToolStripMenuItem_DropDownOpened(object sender, EventArgs e) { toolStripListActions.ForeColor = Color.Black; }
    private void ListToolStripMenuItem_DropDownClosed(object sender, EventArgs e) { toolStripListActions.ForeColor = Color.White; }
    private void menuTools_DropDownOpened(object sender, EventArgs e) { menuTools.ForeColor = Color.Black; }
    private void menuTools_DropDownClosed(object sender, EventArgs e) { menuTools.ForeColor = Color.White; }

    /// <summary>Keeps the browser pane filling the right side, pMessage centred on the left, the address box wide.</summary>
    private void LayoutPanes()
    {
        toolStripContainer1.Bounds = splitContainer1.Panel2.ClientRectangle;
        Rectangle left = splitContainer1.Panel1.ClientRectangle;
        // A 2-pixel margin on each side: with pMessage 200 by 60 and the left pane 400 by 300, the
        // panel sits at (98, 118), 204 by 64.
        panelTransperent.Bounds = new Rectangle((left.Width - pMessage.Width) / 2 - 2, (left.Height - pMessage.Height) / 2 - 2, pMessage.Width + 4, pMessage.Height + 4);
        // The address box takes what is left after the three buttons and 20 pixels, never under
        // 100: a 600-pixel container with 30-pixel buttons gives 490.
        webBrowserToolStripTextBox.Width = Math.Max(100, toolStripContainer1.Width - toolBack.Width - toolForward.Width - toolGo.Width - 20);
        webBrowserToolStrip.PerformLayout();
        btnImportURLs.Top = statusStrip1.Top + (statusStrip1.Height - btnImportURLs.Height) / 2;
    }

    private void SplitContainer1_SplitterMoved(object sender, SplitterEventArgs e) { LayoutPanes(); splitContainer1.Invalidate(); }
    private void StatusStrip1_Resize(object sender, EventArgs e) { LayoutPanes(); }
    private void toolStripContainer1_Resize(object sender, EventArgs e) { LayoutPanes(); }
    private void toolStripContainer1_ContentPanel_SizeChanged(object sender, EventArgs e) { LayoutPanes(); }

    private void panelTransperent_Resize(object sender, EventArgs e)
    {
        pMessage.Location = new Point((panelTransperent.Width - pMessage.Width) / 2, (panelTransperent.Height - pMessage.Height) / 2);
    }

    private void SplitContainer1_Paint(object sender, PaintEventArgs e)
    {
        Rectangle bar = splitContainer1.SplitterRectangle;
        for (int dot = -2; dot <= 2; dot++)
        {
            // Five 3-pixel dots at -12, -6, 0, 6 and 12 pixels from the splitter's centre, drawn
            // as a grip.
            e.Graphics.FillRectangle(Brushes.DimGray, bar.Left + bar.Width / 2 - 1, bar.Top + bar.Height / 2 + dot * 6, 3, 3);
        }
    }

    private void splitContainer1_MouseMove(object sender, MouseEventArgs e)
    {
        splitContainer1.Cursor = splitContainer1.SplitterRectangle.Contains(e.Location) ? Cursors.VSplit : Cursors.Default;
    }

    private void splitContainer1_MouseClick(object sender, MouseEventArgs e)
    {
        // A click on the bar toggles the left pane as the hide button does.
        if (splitContainer1.SplitterRectangle.Contains(e.Location)) btnHealthHide_Click(sender, e);
    }
}
