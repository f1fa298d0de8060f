// STAND-IN, not a browser engine: Mono's WebBrowser has no engine on this machine, so this
// assembly (mono-webkit, loaded when MONO_BROWSER_ENGINE=webkit) stands in for one. It keeps a
// document parsed from the local file navigated to, or from what is written, answers element
// look-ups, attributes, style and HTML, raises the load events and an element's Click on
// RaiseEvent("onclick"). It draws nothing and fetches nothing from the network.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using HtmlAgilityPack;
#pragma warning disable 67 // events a stand-in never raises
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    /// <summary>
    /// The engine: navigation raises LoadStarted, LoadCommited and LoadFinished at once.
    /// </summary>
    public class WebBrowser : IWebBrowser, INavigation
    {
        Node document;

        public bool Load(IntPtr handle, int width, int height) { return true; }
        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void Render(byte[] data) { Render(System.Text.Encoding.UTF8.GetString(data)); }
        public void Render(string html) { Render(html, "about:blank", "text/html"); }
        public void Render(string html, string uri, string contentType) { document = new Node(html, uri); Raise(uri); }
        /// <summary>
        /// Scripts are never run in this stub, whereas a browser engine executes them. Page script,
        /// including onclick attributes, has no effect; only Click subscribers react.
        /// </summary>
        public void ExecuteScript(string script) { }
        public bool Initialized { get { return true; } }
        public IWindow Window { get { return null; } }
        public IDocument Document { get { return document; } }
        public bool Offline { get; set; }
        public INavigation Navigation { get { return this; } }

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        /// <summary>
        /// A relative path is taken from the program's folder; only local files are read.
        /// </summary>
        public void Go(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                uri = new Uri(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, url.Replace('\\', '/'))));
            }
            string html = uri.IsFile && File.Exists(uri.LocalPath) ? File.ReadAllText(uri.LocalPath) : "";
            Render(html, uri.ToString(), "text/html");
        }

        public void Go(string url, LoadFlags flags) { Go(url); }
        /// <summary>
        /// There is no history in this stub, so going by index does nothing and Back and Forward
        /// return false. A browser engine moves through the pages visited.
        /// </summary>
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void Home() { }
        public void Stop() { }

        /// <summary>
        /// Loads the document as it stands again (after a Write, and whenever Mono refreshes, as when a
        /// dialog disables the window): its elements are built anew, so handlers on the old ones go.
        /// </summary>
        public void Reload()
        {
            if (document != null)
            {
                document.Write(document.OuterHTML);
                Raise(document.Url);
            }
        }

        public void Reload(ReloadOption option) { Reload(); }
        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }

        void Raise(string uri)
        {
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(uri, ""));
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(uri));
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(uri));
        }
    }

    /// <summary>
    /// One parsed node; the document node keeps one Node per element, so handlers stay attached.
    /// </summary>
    public class Node : IDocument, IElement, IAttribute
    {
        HtmlNode html;
        Node owner;
        string url;
        Dictionary<HtmlNode, Node> nodes;

        public Node(string text, string url)
        {
            this.url = url;
            owner = this;
            Write(text);
        }

        Node(HtmlNode html, Node owner)
        {
            this.html = html;
            this.owner = owner;
        }

        Node Wrap(HtmlNode node)
        {
            if (node == null)
            {
                return null;
            }
            Node found;
            if (!owner.nodes.TryGetValue(node, out found))
            {
                found = new Node(node, owner);
                owner.nodes[node] = found;
            }
            return found;
        }

        NodeList Find(Func<HtmlNode, bool> match)
        {
            return new NodeList(html.Descendants().Where(n => n.NodeType == HtmlNodeType.Element && match(n)).Select(n => (object)Wrap(n)));
        }

        // Document
        public void Write(string text)
        {
            HtmlDocument doc = new HtmlDocument();
            // A browser puts content written without a body into one.
            doc.LoadHtml((text ?? "").IndexOf("<body", StringComparison.OrdinalIgnoreCase) < 0 ? "<body>" + text + "</body>" : text);
            html = doc.DocumentNode;
            nodes = new Dictionary<HtmlNode, Node>();
        }

        public IElement GetElementById(string id) { return (IElement)Find(n => n.GetAttributeValue("id", null) == id).Cast<object>().FirstOrDefault(); }
        public IElementCollection GetElementsByTagName(string id) { return Find(n => string.Equals(n.Name, id, StringComparison.OrdinalIgnoreCase)); }
        public IElement DocumentElement { get { return this == owner ? (IElement)Find(n => n.ParentNode == html).Cast<object>().FirstOrDefault() ?? this : null; } }
        public IElement Body { get { return (IElement)Find(n => n.Name == "body").Cast<object>().FirstOrDefault(); } }
        public string Url { get { return owner.url; } }
        /// <summary>
        /// Setting Title is ignored in this stub; in a browser DOM it replaces the document's
        /// title.
        /// </summary>
        public string Title { get { return html.Descendants("title").Select(n => n.InnerText).FirstOrDefault() ?? ""; } set { } }
        public IAttribute CreateAttribute(string name) { return null; }
        /// <summary>
        /// In this stub CreateElement returns null, unlike a browser DOM, which returns a new
        /// element of that tag.
        /// </summary>
        public IElement CreateElement(string tagName) { return null; }
        public IElement GetElement(int x, int y) { return null; }
        public string InvokeScript(string script) { return ""; }
        public IElement Active { get { return null; } }
        public string ActiveLinkColor { get; set; }
        public IElementCollection Anchors { get { return Find(n => n.Name == "a"); } }
        public IElementCollection Applets { get { return new NodeList(); } }
        public string BackColor { get; set; }
        public string Background { get; set; }
        public string Charset { get; set; }
        public string Cookie { get; set; }
        public IDocumentType DocType { get { return null; } }
        public string Domain { get { return ""; } }
        public string ForeColor { get; set; }
        public IElementCollection Forms { get { return Find(n => n.Name == "form"); } }
        public IElementCollection Images { get { return Find(n => n.Name == "img"); } }
        public IDOMImplementation Implementation { get { return null; } }
        public string LinkColor { get; set; }
        public IElementCollection Links { get { return Find(n => n.Name == "a"); } }
        public IStylesheetList Stylesheets { get { return null; } }
        public string VisitedLinkColor { get; set; }
        public IWindow Window { get { return null; } }
        public event EventHandler LoadStopped;

        // Element
        public string TagName { get { return html.Name.ToUpperInvariant(); } }
        public string GetAttribute(string name) { return html.GetAttributeValue(name, ""); }
        public void SetAttribute(string name, string value) { html.SetAttributeValue(name, value); }
        public bool HasAttribute(string name) { return html.Attributes.Contains(name); }
        public string Style { get { return html.Attributes.Contains("style") ? html.Attributes["style"].Value : null; } set { html.SetAttributeValue("style", value); } }
        public string InnerHTML { get { return html.InnerHtml; } set { html.InnerHtml = value; } }
        public string OuterHTML { get { return html.OuterHtml; } set { owner.Write(value); } }
        public string InnerText { get { return html.InnerText; } set { html.InnerHtml = HtmlEntity.Entitize(value); } }
        public string OuterText { get { return html.InnerText; } set { } }
        public IElementCollection All { get { return Find(n => true); } }
        public IElementCollection Children { get { return new NodeList(html.ChildNodes.Where(n => n.NodeType == HtmlNodeType.Element).Select(n => (object)Wrap(n))); } }
        /// <summary>
        /// AppendChild adds nothing and returns null in this stub, while the DOM inserts the child
        /// and returns it.
        /// </summary>
        public IElement AppendChild(IElement child) { return null; }
        public void Blur() { }
        public void Focus() { }
        public void ScrollIntoView(bool alignWithTop) { }
        /// <summary>
        /// Nothing is laid out here, so client, offset and scroll sizes are always 0 rather than
        /// the rendered sizes a browser reports.
        /// </summary>
        public int ClientHeight { get { return 0; } }
        public int ClientWidth { get { return 0; } }
        public Stream ContentStream { get { return null; } }
        public bool Disabled { get { return HasAttribute("disabled"); } set { } }
        public int OffsetHeight { get { return 0; } }
        public int OffsetLeft { get { return 0; } }
        public IElement OffsetParent { get { return null; } }
        public int OffsetTop { get { return 0; } }
        public int OffsetWidth { get { return 0; } }
        public int ScrollHeight { get { return 0; } }
        public int ScrollLeft { get; set; }
        public int ScrollTop { get; set; }
        public int ScrollWidth { get { return 0; } }
        public int TabIndex { get; set; }
        public string Name { get { return html.Name; } }

        // Node
        /// <summary>
        /// A click first does what a browser does to a checkbox or radio button, then raises Click.
        /// </summary>
        public void FireEvent(string eventName)
        {
            // Only click is handled in this stub. A browser dispatches any named event.
            if (eventName != "onclick" && eventName != "click")
            {
                return;
            }
            string type = GetAttribute("type").ToLowerInvariant();
            if (type == "checkbox" && HasAttribute("checked"))
            {
                html.Attributes.Remove("checked");
            }
            else if (type == "checkbox" || type == "radio")
            {
                SetAttribute("checked", "checked");
            }
            Click?.Invoke(this, new NodeEventArgs(this));
        }

        public INode AppendChild(INode child) { return null; }
        /// <summary>
        /// Attached handlers are dropped in this stub, unlike a browser engine, which calls them
        /// when the event fires; only the Click event reaches callers.
        /// </summary>
        public void AttachEventHandler(string eventName, Delegate handler) { }
        public void AttachEventHandler(string eventName, EventHandler handler) { }
        public void DetachEventHandler(string eventName, Delegate handler) { }
        public void DetachEventHandler(string eventName, EventHandler handler) { }
        public INode InsertBefore(INode newChild, INode refChild) { return null; }
        public INode RemoveChild(INode child) { return null; }
        public INode ReplaceChild(INode newChild, INode oldChild) { return null; }
        public IntPtr AccessibleObject { get { return IntPtr.Zero; } }
        /// <summary>
        /// Attributes is always an empty list in this stub, while the DOM lists the element's
        /// attributes. GetAttribute and HasAttribute still read them.
        /// </summary>
        public IAttributeCollection Attributes { get { return new NodeList(); } }
        public INodeList ChildNodes { get { return Children; } }
        public INode FirstChild { get { return Children.Count > 0 ? Children[0] : null; } }
        public INode LastChild { get { return Children.Count > 0 ? Children[Children.Count - 1] : null; } }
        public string LocalName { get { return html.Name; } }
        public INode Next { get { return Wrap(html.NextSibling); } }
        public IDocument Owner { get { return owner; } }
        public INode Parent { get { return Wrap(html.ParentNode); } }
        public INode Previous { get { return Wrap(html.PreviousSibling); } }
        public NodeType Type { get { return this == owner ? NodeType.Document : NodeType.Element; } }
        public string Value { get; set; }
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnBlur, OnFocus;
    }

    /// <summary>
    /// A list of nodes, as every DOM collection here.
    /// </summary>
    public class NodeList : ArrayList, IElementCollection, IAttributeCollection
    {
        public NodeList() { }
        public NodeList(IEnumerable<object> items) : base(items.ToList()) { }
        IElement IElementCollection.this[int index] { get { return (IElement)this[index]; } set { this[index] = value; } }
        INode INodeList.this[int index] { get { return (INode)this[index]; } set { this[index] = value; } }
        IAttribute IAttributeCollection.this[string name] { get { return null; } }
        public bool Exists(string name) { return false; }
    }
}
