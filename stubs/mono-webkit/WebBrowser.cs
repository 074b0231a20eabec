// Stand-in for a browser engine. Mono's WebBrowser control loads this assembly, mono-webkit, when
// MONO_BROWSER_ENGINE=webkit and hands it every call. It fetches a page, parses it with HtmlAgilityPack
// and draws nothing. Only what HtmlView's path calls does real work; the rest throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using HtmlAgilityPack;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private Document document;

        /// <summary>
        /// The handle and size are ignored and no view is made, and true comes back regardless,
        /// whereas a real engine builds its view inside the window that the handle names.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height)
        {
            return true;
        }

        /// <summary>
        /// These bodies do nothing here, whereas a real engine releases itself, moves focus,
        /// activates and resizes its view.
        /// </summary>
        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }

        public IDocument Document => document;
        public INavigation Navigation => this;

        /// <summary>
        /// Loads the page at once, so the control's document is ready when Navigate returns. An address
        /// that is no URL or cannot be fetched is told through StatusChanged, and no load finishes.
        /// </summary>
        public void Go(string url)
        {
            string address;
            string html;
            try
            {
                address = new Uri(url).AbsoluteUri;
                LoadStarted?.Invoke(this, new LoadStartedEventArgs(address, null));
                StatusChanged?.Invoke(this, new StatusChangedEventArgs(address, 0));
                using (WebClient client = new WebClient())
                {
                    // Every page is decoded as UTF-8 whatever charset its headers or meta tag
                    // declare, whereas a browser follows the declared charset.
                    client.Encoding = Encoding.UTF8;
                    html = client.DownloadString(address);
                }
            }
            catch (System.Exception e) when (e is UriFormatException || e is WebException)
            {
                StatusChanged?.Invoke(this, new StatusChangedEventArgs(e.Message, 0));
                return;
            }
            document = new Document(html);
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(address));
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(address));
            StatusChanged?.Invoke(this, new StatusChangedEventArgs("Done", 0));
        }

        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;

#pragma warning disable 67
        /// <summary>
        /// None of these events is ever raised here, so handlers attached to them never run,
        /// whereas a real engine raises them as the user and the page act.
        /// </summary>
        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;
#pragma warning restore 67

        public void Render(byte[] data) => throw new NotSupportedException();
        public void Render(string html) => throw new NotSupportedException();
        public void Render(string html, string uri, string contentType) => throw new NotSupportedException();
        public void ExecuteScript(string script) => throw new NotSupportedException();
        public bool Initialized => throw new NotSupportedException();
        public IWindow Window => throw new NotSupportedException();
        public bool Offline { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public bool CanGoBack => throw new NotSupportedException();
        public bool CanGoForward => throw new NotSupportedException();
        public int HistoryCount => throw new NotSupportedException();
        public bool Back() => throw new NotSupportedException();
        public bool Forward() => throw new NotSupportedException();
        public void Home() => throw new NotSupportedException();
        public void Reload() => throw new NotSupportedException();
        public void Reload(ReloadOption option) => throw new NotSupportedException();
        public void Stop() => throw new NotSupportedException();
        public void Go(int index) => throw new NotSupportedException();
        public void Go(int index, bool relative) => throw new NotSupportedException();
        public void Go(string url, LoadFlags flags) => throw new NotSupportedException();
    }

    internal abstract class Node : INode
    {
#pragma warning disable 67
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;
#pragma warning restore 67

        public IAttributeCollection Attributes => throw new NotSupportedException();
        public INodeList ChildNodes => throw new NotSupportedException();
        public INode FirstChild => throw new NotSupportedException();
        public INode LastChild => throw new NotSupportedException();
        public string LocalName => throw new NotSupportedException();
        public INode Next => throw new NotSupportedException();
        public IDocument Owner => throw new NotSupportedException();
        public INode Parent => throw new NotSupportedException();
        public INode Previous => throw new NotSupportedException();
        public NodeType Type => throw new NotSupportedException();
        public string Value { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IntPtr AccessibleObject => throw new NotSupportedException();
        public INode InsertBefore(INode newChild, INode refChild) => throw new NotSupportedException();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw new NotSupportedException();
        public INode RemoveChild(INode child) => throw new NotSupportedException();
        public INode AppendChild(INode child) => throw new NotSupportedException();
        public void FireEvent(string eventName) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
    }

    internal class Document : Node, IDocument
    {
        private readonly Element root;
        private readonly Element body;

        public Document(string html)
        {
            HtmlDocument page = new HtmlDocument();
            page.LoadHtml(html);
            HtmlNode rootNode = Enclose(page.DocumentNode, "html", "#comment");
            root = new Element(rootNode);
            // Only html and body are supplied and no head is made: elements written before body
            // with no head around them, such as a title, end up inside body here, whereas a
            // browser's parser puts them into a head it creates.
            body = new Element(Enclose(rootNode, "body", "head"));
        }

        /// <summary>
        /// The parser keeps a page as it is written, but a browser's tree always has html and body: where
        /// one is missing, it is made around every child of parent but those named outside.
        /// </summary>
        private static HtmlNode Enclose(HtmlNode parent, string name, string outside)
        {
            HtmlNode node = parent.Element(name);
            if (node == null)
            {
                node = parent.OwnerDocument.CreateElement(name);
                foreach (HtmlNode child in parent.ChildNodes.Where(child => child.Name != outside).ToList())
                {
                    child.Remove();
                    node.AppendChild(child);
                }
                parent.AppendChild(node);
            }
            return node;
        }

        public IElement DocumentElement => root;
        public IElement Body => body;

#pragma warning disable 67
        public event EventHandler LoadStopped;
#pragma warning restore 67

        public IElement Active => throw new NotSupportedException();
        public string ActiveLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Anchors => throw new NotSupportedException();
        public IElementCollection Applets => throw new NotSupportedException();
        public string Background { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string BackColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Charset { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Cookie { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IDocumentType DocType => throw new NotSupportedException();
        public string Domain => throw new NotSupportedException();
        public string ForeColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Forms => throw new NotSupportedException();
        public IElementCollection Images => throw new NotSupportedException();
        public IDOMImplementation Implementation => throw new NotSupportedException();
        public string LinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Links => throw new NotSupportedException();
        public IStylesheetList Stylesheets => throw new NotSupportedException();
        public string Title { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Url => throw new NotSupportedException();
        public string VisitedLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();
        public IAttribute CreateAttribute(string name) => throw new NotSupportedException();
        public IElement CreateElement(string tagName) => throw new NotSupportedException();
        public IElement GetElementById(string id) => throw new NotSupportedException();
        public IElement GetElement(int x, int y) => throw new NotSupportedException();
        public IElementCollection GetElementsByTagName(string id) => throw new NotSupportedException();
        public void Write(string text) => throw new NotSupportedException();
        public string InvokeScript(string script) => throw new NotSupportedException();
    }

    internal class Element : Node, IElement
    {
        private readonly HtmlNode node;

        public Element(HtmlNode node)
        {
            this.node = node;
        }

        public IElementCollection All => new ElementCollection(node.Descendants().Where(child => child.NodeType == HtmlNodeType.Element).Select(child => new Element(child)));

        public string GetAttribute(string name) => node.Attributes[name]?.DeEntitizeValue;

        public string InnerHTML { get => node.InnerHtml; set => throw new NotSupportedException(); }
        public string OuterHTML { get => node.OuterHtml; set => throw new NotSupportedException(); }
        public string OuterText { get => HtmlEntity.DeEntitize(node.InnerText); set => throw new NotSupportedException(); }

        public IElementCollection Children => throw new NotSupportedException();
        public int ClientWidth => throw new NotSupportedException();
        public int ClientHeight => throw new NotSupportedException();
        public int ScrollHeight => throw new NotSupportedException();
        public int ScrollWidth => throw new NotSupportedException();
        public int ScrollLeft { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollTop { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int OffsetHeight => throw new NotSupportedException();
        public int OffsetWidth => throw new NotSupportedException();
        public int OffsetLeft => throw new NotSupportedException();
        public int OffsetTop => throw new NotSupportedException();
        public IElement OffsetParent => throw new NotSupportedException();
        public string InnerText { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Style { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int TabIndex { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string TagName => throw new NotSupportedException();
        public bool Disabled { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public Stream ContentStream => throw new NotSupportedException();
        public IElement AppendChild(IElement child) => throw new NotSupportedException();
        public void Blur() => throw new NotSupportedException();
        public void Focus() => throw new NotSupportedException();
        public bool HasAttribute(string name) => throw new NotSupportedException();
        public IElementCollection GetElementsByTagName(string id) => throw new NotSupportedException();
        public void ScrollIntoView(bool alignWithTop) => throw new NotSupportedException();
        public void SetAttribute(string name, string value) => throw new NotSupportedException();
    }

    /// <summary>
    /// A list of elements; the control only enumerates it.
    /// </summary>
    internal class ElementCollection : List<IElement>, IElementCollection
    {
        public ElementCollection(IEnumerable<IElement> elements) : base(elements)
        {
        }

        INode INodeList.this[int index] { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    }
}
