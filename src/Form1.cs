/*
 * Shows a web page in an embedded WebBrowser and turns it into a searchable table of its HTML
 * elements. Browsing clears the table. GetElement_Click or FindElement_Click then reads
 * webBrowser.Document and fills HtmListView with one row per element: row number, Id, Name,
 * OuterHtml and OuterText. FindKey_Click searches the rows already listed, while FindElement_Click
 * rebuilds the list with only the elements that match TxtKey. TxtVal is shared output: it shows a
 * clicked cell, a found row's number or the browser's status text, whichever wrote last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace HtmlView
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            WebUrl.Text = "http://weibo.com/";
        }

        private void BrowseWeb_Click(object sender, EventArgs e)
        {
            // Navigate only starts loading, so the page may not be ready when this returns. The
            // old rows are cleared here and must be rebuilt with GetElement once the page is
            // shown.
            webBrowser.Navigate(WebUrl.Text);
            HtmListView.Items.Clear();
        }

        private void GetElement_Click(object sender, EventArgs e)
        {
            HtmListView.Items.Clear();
            // A null Document leaves the table empty.
            HtmlDocument doc = webBrowser.Document;
            if (doc == null)
            {
                return;
            }
            
            // doc.All walks every element in document order, and each row number is taken from
            // Items.Count before the Add. Each number therefore equals the element's position in
            // that walk, starting at 0.
            foreach (HtmlElement element in doc.All)
            {
                ListViewItem item = new ListViewItem(HtmListView.Items.Count.ToString());
                item.SubItems.Add(element.Id);
                item.SubItems.Add(element.Name);
                item.SubItems.Add(element.OuterHtml);
                item.SubItems.Add(element.OuterText);
                // Only rows with a non-empty Id are highlighted. The Name test runs only when Id
                // is null, so an element with an empty but non-null Id is not highlighted even if
                // it has a Name.
                if (element.Id != null)
                {
                    if (element.Id.Length > 0)
                    {
                        item.BackColor = Color.Aqua;
                        item.ForeColor = Color.Red;
                    }
                }
                else if (element.Name != null && element.Name.Length > 0)
                {
                    item.BackColor = Color.Aqua;
                    item.ForeColor = Color.Red;
                }
                HtmListView.Items.Add(item);
            }
        }

        private void HtmListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (HtmListView.FocusedItem != null)
            {
                // GetSubItemAt picks the cell under the click, so TxtVal shows the full text of
                // that one column, such as an OuterHtml cut off by its 400-pixel column.
                ListViewItem.ListViewSubItem itemText = HtmListView.FocusedItem.GetSubItemAt(e.X, e.Y);
                if (itemText != null)
                {
                    TxtVal.Text = itemText.Text;
                }
            }
        }

        private void ElementView_Click(object sender, EventArgs e)
        {
            if (webBrowser.Document == null || webBrowser.Document.Body == null)
            {
                return;
            }
            // The body's InnerHtml goes to a fixed file in the temp folder. That file is deleted
            // first, so each view holds only the current page.
            String filepath = Path.Combine(Path.GetTempPath(), "htmlview.txt");
            FileInfo fi = new FileInfo(filepath);
            if (fi.Exists)
            {
                fi.Delete();
            }
            using (FileStream stream = fi.OpenWrite())
            {
                StreamWriter writer = new StreamWriter(stream);
                writer.BaseStream.Seek(0, SeekOrigin.End);
                writer.Write(webBrowser.Document.Body.InnerHtml);
                writer.Write("------------------\n");
                writer.Flush();
                writer.Close();
            }
            // Quoting the path keeps a temp path with spaces as one argument.
            Process.Start("notepad.exe", "\"" + filepath + "\"");
        }

        private void FindKey_Click(object sender, EventArgs e)
        {
            // The search starts at the row after the focused one, so repeated clicks step through
            // matches; with no focus it starts at row 0. For example, with 10 rows and focus on
            // row 9, index 10 is clamped back to 9. An empty list gives -1 and returns.
            int index=0;
            if(TxtKey.Text.Length == 0)
            {
                return;
            }
            if (HtmListView.FocusedItem != null)
            {
                index = HtmListView.FocusedItem.Index+1;
            }
            if (index >= HtmListView.Items.Count)
            {
                index = HtmListView.Items.Count-1;
            }
            if (index < 0)
            {
                return;
            }
            // With sub-items and prefix search both on, a row matches when its number or any cell
            // begins with the key. The yellow mark stays until the list is rebuilt.
            ListViewItem item = HtmListView.FindItemWithText(TxtKey.Text, true, index, true);
            if (item != null)
            {
                item.EnsureVisible();
                item.Focused = true;
                item.BackColor = Color.Yellow;
                TxtVal.Text = item.SubItems[0].Text;
            }
        }

        private void FindElement_Click(object sender, EventArgs e)
        {
            // An empty key returns before clearing, so the current list is kept.
            if(TxtKey.Text.Length == 0)
            {
                return;
            }
            HtmListView.Items.Clear();
            HtmlDocument doc = webBrowser.Document;
            if (doc == null)
            {
                return;
            }
            
            // Fields are tested in the order Id, Name, OuterHtml, OuterText with case-sensitive
            // IndexOf. The first hit adds the row, so each element is listed at most once. Row
            // numbers count matches only: if elements 2 and 5 of doc.All match, they appear as 0
            // and 1.
            foreach (HtmlElement element in doc.All)
            {
                ListViewItem item = new ListViewItem(HtmListView.Items.Count.ToString());
                if (element.Id != null && element.Id.IndexOf(TxtKey.Text)!=-1)
                {
                    item.SubItems.Add(element.Id);
                    item.SubItems.Add(element.Name);
                    item.SubItems.Add(element.OuterHtml);
                    item.SubItems.Add(element.OuterText);
                    if (element.Id != null)
                    {
                        if (element.Id.Length > 0)
                        {
                            item.BackColor = Color.Aqua;
                            item.ForeColor = Color.Red;
                        }
                    }
                    else if (element.Name != null && element.Name.Length > 0)
                    {
                        item.BackColor = Color.Aqua;
                        item.ForeColor = Color.Red;
                    }
                    HtmListView.Items.Add(item);
                }
                else if (element.Name != null && element.Name.IndexOf(TxtKey.Text) != -1)
                {
                    item.SubItems.Add(element.Id);
                    item.SubItems.Add(element.Name);
                    item.SubItems.Add(element.OuterHtml);
                    item.SubItems.Add(element.OuterText);
                    if (element.Id != null)
                    {
                        if (element.Id.Length > 0)
                        {
                            item.BackColor = Color.Aqua;
                            item.ForeColor = Color.Red;
                        }
                    }
                    else if (element.Name != null && element.Name.Length > 0)
                    {
                        item.BackColor = Color.Aqua;
                        item.ForeColor = Color.Red;
                    }
                    HtmListView.Items.Add(item);
                }
                else if (element.OuterHtml != null && element.OuterHtml.IndexOf(TxtKey.Text) != -1)
                {
                    item.SubItems.Add(element.Id);
                    item.SubItems.Add(element.Name);
                    item.SubItems.Add(element.OuterHtml);
                    item.SubItems.Add(element.OuterText);
                    if (element.Id != null)
                    {
                        if (element.Id.Length > 0)
                        {
                            item.BackColor = Color.Aqua;
                            item.ForeColor = Color.Red;
                        }
                    }
                    else if (element.Name != null && element.Name.Length > 0)
                    {
                        item.BackColor = Color.Aqua;
                        item.ForeColor = Color.Red;
                    }
                    HtmListView.Items.Add(item);
                }
                else if (element.OuterText != null && element.OuterText.IndexOf(TxtKey.Text) != -1)
                {
                    item.SubItems.Add(element.Id);
                    item.SubItems.Add(element.Name);
                    item.SubItems.Add(element.OuterHtml);
                    item.SubItems.Add(element.OuterText);
                    if (element.Id != null)
                    {
                        if (element.Id.Length > 0)
                        {
                            item.BackColor = Color.Aqua;
                            item.ForeColor = Color.Red;
                        }
                    }
                    else if (element.Name != null && element.Name.Length > 0)
                    {
                        item.BackColor = Color.Aqua;
                        item.ForeColor = Color.Red;
                    }
                    HtmListView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Each status change from the browser overwrites TxtVal, so a cell or search result shown
        /// there can be replaced while a page loads.
        /// </summary>
        private void webBrowser_StatusTextChanged(object sender, EventArgs e)
        {
            TxtVal.Text = webBrowser.StatusText;
        }
    }
}
