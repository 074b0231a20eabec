using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HtmlView;
using Xunit;

namespace HtmlView.Tests
{
    /// <summary>
    /// Drives Form1 through its buttons, on pages written to a temporary folder and opened by file URL.
    /// The browser engine is the stand-in in stubs/mono-webkit, chosen by MONO_BROWSER_ENGINE=webkit.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own randomly named
        /// folder and pages from different tests never meet.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Form1Tests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string PageUrl(string html)
        {
            // A fresh random name per call lets one test write several pages without overwriting
            // one, and AbsoluteUri turns the path into an escaped file URL that the engine's Uri
            // parsing accepts.
            string path = Path.Combine(folder, Path.GetRandomFileName() + ".html");
            File.WriteAllText(path, html);
            return new Uri(path).AbsoluteUri;
        }

        private static Form1 Browse(string url)
        {
            // Show must come before the click: PerformClick does nothing unless the button can be
            // selected, which needs it and its form to be visible. The caller owns the returned
            // form and must dispose it.
            Form1 form = new Form1();
            form.Show();
            form.Controls["WebUrl"].Text = url;
            Click(form, "BrowseWeb");
            return form;
        }

        private static void Click(Form1 form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        private static ListView List(Form1 form)
        {
            return (ListView)form.Controls["HtmListView"];
        }

        /// <summary>
        /// The first cell is the item's own Text, so each array starts with the row number,
        /// followed by the id, name, outer HTML and text columns.
        /// </summary>
        private static string[] Row(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text).ToArray();
        }

        [Fact]
        public void StartShowsTheAddressBoxWithTheDefaultAddress()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Control webUrl = form.Controls["WebUrl"];
                Assert.True(webUrl.Visible);
                Assert.Equal("http://weibo.com/", webUrl.Text);
            }
        }

        [Fact]
        public void BrowseLoadsThePageShowsTheStatusAndClearsTheList()
        {
            using (Form1 form = Browse(PageUrl("<html><body><p>One</p></body></html>")))
            {
                HtmlDocument document = ((WebBrowser)form.Controls["webBrowser"]).Document;
                Assert.Equal("<p>One</p>", document.Body.InnerHtml);
                Assert.Equal("Done", form.Controls["TxtVal"].Text);
                Click(form, "GetElement");
                Assert.NotEmpty(List(form).Items);
                // Browsing again empties the list that GetElement filled.
                Click(form, "BrowseWeb");
                Assert.Empty(List(form).Items);
            }
        }

        [Fact]
        public void ElementViewWritesTheBodyToTheFileAndOpensIt()
        {
            string file = Path.Combine(Path.GetTempPath(), "htmlview.txt");
            // The fixed file is removed first so that reading it proves this click wrote it;
            // File.Delete does not throw when the file is absent.
            File.Delete(file);
            using (Form1 form = Browse(PageUrl("<html><body><p>One</p></body></html>")))
            {
                Click(form, "ElementView");
                Assert.Equal("<p>One</p>------------------\n", File.ReadAllText(file));
            }
        }

        [Fact]
        public void GetElementListsEveryElementAndMarksThoseWithAnIdOrAName()
        {
            string page = "<html><head></head><body><p id=\"first\">One &amp; two</p><input name=\"q\">"
                + "<span>plain</span><b id=\"\" name=\"n\">b</b></body></html>";
            using (Form1 form = Browse(PageUrl(page)))
            {
                Click(form, "GetElement");
                ListView.ListViewItemCollection items = List(form).Items;
                // Rows follow document order under html: 0 head, 1 body, 2 p, 3 input, 4 span, 5
                // b. The outer HTML column keeps the entity as written, while the text column
                // shows it decoded.
                Assert.Equal(new[] { "0", "", "", "<head></head>", "" }, Row(items[0]));
                Assert.Equal(new[] { "2", "first", "", "<p id=\"first\">One &amp; two</p>", "One & two" }, Row(items[2]));
                Assert.Equal(new[] { "3", "", "q", "<input name=\"q\">", "" }, Row(items[3]));
                Assert.Equal(6, items.Count);
                // Only p (an id) and input (a name) are marked; b, with an empty id and a name, is
                // expected unmarked like span and body.
                Assert.Equal(new[] { false, false, true, true, false, false },
                    items.Cast<ListViewItem>().Select(item => item.BackColor == Color.Aqua && item.ForeColor == Color.Red));
            }
        }

        [Fact]
        public void CellClickShowsTheTextOfTheClickedCell()
        {
            using (Form1 form = Browse(PageUrl("<html><body><p id=\"first\">One</p></body></html>")))
            {
                Click(form, "GetElement");
                ListView list = List(form);
                // The click handler is reached through the protected OnMouseClick by reflection,
                // with the point 2 pixels inside the id cell of the focused row, which stands in
                // for a real mouse click.
                list.Items[1].Focused = true;
                Rectangle cell = list.Items[1].SubItems[1].Bounds;
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { click });
                Assert.Equal("first", form.Controls["TxtVal"].Text);
            }
        }

        [Fact]
        public void FindKeyMarksTheNextRowThatBeginsWithTheKey()
        {
            string page = "<html><head></head><body><p>Key one</p><p>other</p><p>Key two</p><p>Key three</p></body></html>";
            using (Form1 form = Browse(PageUrl(page)))
            {
                Click(form, "GetElement");
                ListView list = List(form);
                // Rows are 0 head, 1 body, 2 "Key one", 3 other, 4 "Key two", 5 "Key three"; with
                // row 2 focused, the first search lands on 4 and the next on 5, and row 3 is never
                // marked.
                list.Items[2].Focused = true;
                form.Controls["TxtKey"].Text = "Key";
                Click(form, "FindKey");
                Assert.Equal("4", form.Controls["TxtVal"].Text);
                Assert.Equal(Color.Yellow, list.Items[4].BackColor);
                Assert.Same(list.Items[4], list.FocusedItem);
                Click(form, "FindKey");
                Assert.Equal("5", form.Controls["TxtVal"].Text);
                Assert.Equal(Color.Yellow, list.Items[5].BackColor);
                Assert.NotEqual(Color.Yellow, list.Items[3].BackColor);
            }
        }

        [Fact]
        public void FindElementListsOnlyTheElementsThatHoldTheKey()
        {
            string page = "<html><head></head><body><p id=\"needle1\">a</p><p>b</p><p name=\"a-needle\">c</p>"
                + "<a href=\"needle.html\">d</a><p>needle text</p></body></html>";
            using (Form1 form = Browse(PageUrl(page)))
            {
                form.Controls["TxtKey"].Text = "needle";
                Click(form, "FindElement");
                ListView.ListViewItemCollection items = List(form).Items;
                // Rows are numbered afresh from 0 rather than keeping their element positions: 0
                // is body, whose outer HTML holds every match, then the matches by id, by name, by
                // href inside the outer HTML and by text.
                Assert.Equal(new[] { "0", "1", "2", "3", "4" }, items.Cast<ListViewItem>().Select(item => item.Text));
                Assert.Equal("needle1", items[1].SubItems[1].Text);
                Assert.Equal("a-needle", items[2].SubItems[2].Text);
                Assert.Equal("<a href=\"needle.html\">d</a>", items[3].SubItems[3].Text);
                Assert.Equal("needle text", items[4].SubItems[4].Text);
            }
        }

        [Fact]
        public void AMissingPageOrAnEmptyKeyChangesNothing()
        {
            using (Form1 form = Browse(PageUrl("<html><body><p>Key</p></body></html>")))
            {
                Click(form, "GetElement");
                ListView list = List(form);
                int rows = list.Items.Count;
                // An empty key must leave the row count as it was and mark no row yellow.
                form.Controls["TxtKey"].Text = "";
                Click(form, "FindKey");
                Click(form, "FindElement");
                Assert.Equal(rows, list.Items.Count);
                Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), item => item.BackColor == Color.Yellow);

                // A file that does not exist makes the load fail, so the control has no document,
                // the status box shows the error text instead of Done, and the list stays empty
                // after GetElement.
                form.Controls["WebUrl"].Text = new Uri(Path.Combine(folder, "missing.html")).AbsoluteUri;
                Click(form, "BrowseWeb");
                Assert.Null(((WebBrowser)form.Controls["webBrowser"]).Document);
                Assert.NotEqual("Done", form.Controls["TxtVal"].Text);
                Click(form, "GetElement");
                Assert.Empty(list.Items);
            }
        }
    }
}
