/*
 * Clicks each help and offer item and waits until the browser pane shows a page starting with the
 * expected heading; FAQ and how-to-help open the same page, as do paid service and "now".
 */
using System.Windows.Forms;
using Xunit;

public class HelpTests
{
    [Fact]
    public void Each_help_and_offer_item_opens_its_page_in_the_browser_pane()
    {
        using (BrowserForm form = Ui.Open())
        {
            foreach (var pair in new (ToolStripItem item, string text)[] {
                (form.toolHelp, "How to use"), (form.toolFAQ, "Frequently asked questions"), (form.toolHowToHelp, "Frequently asked questions"),
                (form.releaseNotesToolStripMenuItem1, "Release notes"), (form.installServiceToolStripMenuItem, "Install service"),
                (form.toolPaidService, "SEO paid service"), (form.nowToolStripMenuItem, "SEO paid service") })
            {
                pair.item.PerformClick();
                // The lambda uses the loop variable pair; since C# 5 each iteration has its own
                // copy, so each wait checks its own heading.
                Ui.Until(() => form.browser.PageText.StartsWith(pair.text));
            }
        }
    }
}
