using CefSharp;
using CefSharp.WinForms;
using HtmlAgilityPack;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using File = System.IO.File;
using Timer = System.Windows.Forms.Timer;

public partial class BrowserForm : Form
{
    /// <summary>
    /// Every value from 1 to 16 is used once, out of declaration order, so reordering lines is
    /// harmless. Changing a number changes which step a stored int maps to. No member is 0, so
    /// default(ScrapeStep) matches no step.
    /// </summary>
    enum ScrapeStep
    {
        Parent = 1, // Node Cha, k đọc được nội dung
        TextNode = 2, // Text
        Link = 4, // Link

        Email = 9, // Email

        Image = 6, // Image
        Property = 10, // Node này chứa thuổn tính của thẻ cha. vd thẻ ul có danh sách thuộc tính id,class,stye,value,src,...

        ClickSearchPage = 11, // Thao tác click, hover, scroll Search Page
        ClickDetaiPage = 8, // Thao tác click, hover, scroll Datai Page
        LinkDetailPage = 5,
        NextPage = 7, // Node next page
        DeleteSearchPage = 12, // thao tác xóa ở Search Page
        DeleteDetailPage = 13,
        PageNumber = 3,

        ScrollSearchPage = 14,
        ScrollDetailPage = 15,

        ClickBack = 16
    }
}
