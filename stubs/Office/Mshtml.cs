// Stand-in for mshtml (the HTML document object model of the Internet Explorer engine): a small
// working DOM. createElement accepts a tag name or a start tag such as <a name="x">, and
// innerHTML / innerText read and write the tree (markup is read as the engine reads it, adding
// the tbody a table's rows sit in).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace mshtml
{
    public interface IHTMLDOMNode
    {
        IHTMLDOMNode appendChild(IHTMLDOMNode newChild);
    }

    public interface IHTMLElement
    {
        string className { get; set; }

        string innerText { get; set; }

        string innerHTML { get; set; }

        IHTMLElement parentElement { get; }
    }

    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; }
    }

    internal class ElementCollection : IHTMLElementCollection
    {
        private readonly List<HTMLGenericElement> items;

        public ElementCollection(IEnumerable<HTMLGenericElement> items)
        {
            this.items = items.ToList();
        }

        public int length
        {
            get { return items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class HTMLDOMTextNode : IHTMLDOMNode
    {
        internal HTMLGenericElement Parent;

        internal HTMLDOMTextNode(string data)
        {
            this.data = data;
        }

        internal string data { get; set; }

        public IHTMLDOMNode appendChild(IHTMLDOMNode newChild)
        {
            throw new InvalidOperationException("A text node has no children.");
        }
    }

    public class HTMLGenericElement : IHTMLElement, IHTMLDOMNode
    {
        internal static readonly string[] VoidTags = { "area", "base", "br", "col", "hr", "img", "input", "link", "meta", "param" };

        private readonly string tag;
        internal readonly List<KeyValuePair<string, string>> Attributes = new List<KeyValuePair<string, string>>();
        internal readonly List<IHTMLDOMNode> Children = new List<IHTMLDOMNode>();
        internal HTMLGenericElement Parent;

        internal HTMLGenericElement(string tag)
        {
            this.tag = tag.ToLowerInvariant();
        }

        /// <summary>
        /// The element class the engine uses for a tag.
        /// </summary>
        internal static HTMLGenericElement Create(string tag)
        {
            switch (tag.ToLowerInvariant())
            {
                case "html":
                    return new HTMLHtmlElement();
                case "body":
                    return new HTMLBody();
                case "table":
                    return new HTMLTable();
                case "thead":
                case "tbody":
                case "tfoot":
                    return new HTMLTableSection(tag);
                case "tr":
                    return new HTMLTableRow();
                case "td":
                case "th":
                    return new HTMLTableCell(tag);
                case "a":
                    return new HTMLAnchorElement();
                default:
                    return new HTMLGenericElement(tag);
            }
        }

        internal string tagName
        {
            get { return tag.ToUpperInvariant(); }
        }

        public string className
        {
            get { return Convert.ToString(getAttribute("class")); }
            set { setAttribute("class", value); }
        }

        public IHTMLElement parentElement
        {
            get { return Parent; }
        }

        internal object getAttribute(string strAttributeName)
        {
            string name = strAttributeName == "className" ? "class" : strAttributeName.ToLowerInvariant();
            foreach (KeyValuePair<string, string> attribute in Attributes)
            {
                if (attribute.Key == name)
                {
                    return attribute.Value;
                }
            }
            return null;
        }

        internal void setAttribute(string strAttributeName, object AttributeValue)
        {
            string name = strAttributeName == "className" ? "class" : strAttributeName.ToLowerInvariant();
            int index = Attributes.FindIndex(p => p.Key == name);
            KeyValuePair<string, string> attribute = new KeyValuePair<string, string>(name, Convert.ToString(AttributeValue));
            if (index >= 0)
            {
                Attributes[index] = attribute;
            }
            else
            {
                Attributes.Add(attribute);
            }
        }

        /// <summary>
        /// The text of the element and its descendants; setting it replaces the children with
        /// that text.
        /// </summary>
        public string innerText
        {
            get
            {
                StringBuilder text = new StringBuilder();
                AppendText(text);
                return text.ToString();
            }
            set
            {
                ClearChildren();
                if (!string.IsNullOrEmpty(value))
                {
                    appendChild(new HTMLDOMTextNode(value));
                }
            }
        }

        private void AppendText(StringBuilder text)
        {
            foreach (IHTMLDOMNode child in Children)
            {
                HTMLDOMTextNode textNode = child as HTMLDOMTextNode;
                if (textNode != null)
                {
                    text.Append(textNode.data);
                }
                else if (((HTMLGenericElement)child).tag == "br")
                {
                    text.Append("\r\n");
                }
                else
                {
                    ((HTMLGenericElement)child).AppendText(text);
                }
            }
        }

        public string innerHTML
        {
            get
            {
                StringBuilder html = new StringBuilder();
                foreach (IHTMLDOMNode child in Children)
                {
                    Write(child, html);
                }
                return html.ToString();
            }
            set
            {
                ClearChildren();
                HtmlParser.Parse(value ?? "", this);
            }
        }

        private static void Write(IHTMLDOMNode node, StringBuilder html)
        {
            HTMLDOMTextNode text = node as HTMLDOMTextNode;
            if (text != null)
            {
                html.Append(text.Parent != null && (text.Parent.tag == "script" || text.Parent.tag == "style") ? text.data : WebUtility.HtmlEncode(text.data));
                return;
            }
            HTMLGenericElement element = (HTMLGenericElement)node;
            html.Append('<').Append(element.tag);
            foreach (KeyValuePair<string, string> attribute in element.Attributes)
            {
                html.Append(' ').Append(attribute.Key).Append("=\"").Append(WebUtility.HtmlEncode(attribute.Value)).Append('"');
            }
            html.Append('>');
            if (VoidTags.Contains(element.tag))
            {
                return;
            }
            foreach (IHTMLDOMNode child in element.Children)
            {
                Write(child, html);
            }
            html.Append("</").Append(element.tag).Append('>');
        }

        public IHTMLDOMNode appendChild(IHTMLDOMNode newChild)
        {
            return insertBefore(newChild, null);
        }

        /// <summary>
        /// Moves the node here, before refChild (at the end when that is null).
        /// </summary>
        internal IHTMLDOMNode insertBefore(IHTMLDOMNode newChild, object refChild)
        {
            if (newChild == null)
            {
                throw new ArgumentNullException("newChild");
            }
            for (HTMLGenericElement ancestor = this; ancestor != null; ancestor = ancestor.Parent)
            {
                if (ancestor == newChild)
                {
                    throw new InvalidOperationException("A node cannot be put inside itself.");
                }
            }
            Detach(newChild);
            int index = refChild == null ? Children.Count : Children.IndexOf((IHTMLDOMNode)refChild);
            if (index < 0)
            {
                throw new ArgumentException("refChild is not a child of this element.");
            }
            Children.Insert(index, newChild);
            SetParent(newChild, this);
            return newChild;
        }

        internal IHTMLDOMNode removeChild(IHTMLDOMNode oldChild)
        {
            if (!Children.Contains(oldChild))
            {
                throw new ArgumentException("oldChild is not a child of this element.");
            }
            Detach(oldChild);
            return oldChild;
        }

        private static void Detach(IHTMLDOMNode node)
        {
            HTMLGenericElement parent = node is HTMLDOMTextNode ? ((HTMLDOMTextNode)node).Parent : ((HTMLGenericElement)node).Parent;
            if (parent != null)
            {
                parent.Children.Remove(node);
            }
            SetParent(node, null);
        }

        private static void SetParent(IHTMLDOMNode node, HTMLGenericElement parent)
        {
            if (node is HTMLDOMTextNode)
            {
                ((HTMLDOMTextNode)node).Parent = parent;
            }
            else
            {
                ((HTMLGenericElement)node).Parent = parent;
            }
        }

        private void ClearChildren()
        {
            foreach (IHTMLDOMNode child in Children.ToList())
            {
                Detach(child);
            }
        }

        internal IEnumerable<HTMLGenericElement> Descendants()
        {
            foreach (HTMLGenericElement child in Children.OfType<HTMLGenericElement>())
            {
                yield return child;
                foreach (HTMLGenericElement descendant in child.Descendants())
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// The descendants with the tag (any tag for "*"), in document order, as they are now.
        /// </summary>
        public IHTMLElementCollection getElementsByTagName(string v)
        {
            string name = v.ToLowerInvariant();
            return new ElementCollection(Descendants().Where(p => name == "*" || p.tag == name));
        }
    }

    public class HTMLHtmlElement : HTMLGenericElement
    {
        internal HTMLHtmlElement()
            : base("html")
        {
        }
    }

    public class HTMLBody : HTMLGenericElement
    {
        internal HTMLBody()
            : base("body")
        {
        }
    }

    public class HTMLTable : HTMLGenericElement
    {
        internal HTMLTable()
            : base("table")
        {
        }
    }

    public class HTMLTableSection : HTMLGenericElement
    {
        internal HTMLTableSection(string tag)
            : base(tag)
        {
        }
    }

    public class HTMLTableRow : HTMLGenericElement
    {
        internal HTMLTableRow()
            : base("tr")
        {
        }

        public IHTMLElementCollection cells
        {
            get { return new ElementCollection(Children.OfType<HTMLTableCell>()); }
        }
    }

    public class HTMLTableCell : HTMLGenericElement
    {
        internal HTMLTableCell(string tag)
            : base(tag)
        {
        }
    }

    public class HTMLAnchorElement : HTMLGenericElement
    {
        internal HTMLAnchorElement()
            : base("a")
        {
        }

        public string href
        {
            get { return Convert.ToString(getAttribute("href")); }
            set { setAttribute("href", value); }
        }
    }

    public class HTMLDocument
    {
        private readonly HTMLGenericElement root;

        public HTMLDocument()
        {
            root = new HTMLHtmlElement();
            root.appendChild(HTMLGenericElement.Create("head"));
            root.appendChild(HTMLGenericElement.Create("body"));
        }

        public IHTMLElement documentElement
        {
            get { return root; }
        }

        public IHTMLElement body
        {
            get { return root.Children.OfType<HTMLBody>().FirstOrDefault(); }
        }

        /// <summary>
        /// A new element, not yet in the document: eTag is a tag name ("td") or a whole start
        /// tag with attributes ("&lt;a name=\"x\"&gt;").
        /// </summary>
        public IHTMLElement createElement(string eTag)
        {
            if (eTag.TrimStart().StartsWith("<"))
            {
                HTMLGenericElement holder = new HTMLGenericElement("div");
                HtmlParser.Parse(eTag, holder);
                HTMLGenericElement created = holder.Children.OfType<HTMLGenericElement>().FirstOrDefault();
                if (created == null)
                {
                    throw new ArgumentException("'" + eTag + "' is not an element.");
                }
                holder.removeChild(created);
                return created;
            }
            if (!Regex.IsMatch(eTag, "^[A-Za-z][A-Za-z0-9]*$"))
            {
                throw new ArgumentException("'" + eTag + "' is not a tag name.");
            }
            return HTMLGenericElement.Create(eTag);
        }
    }

    /// <summary>
    /// A forgiving HTML reader: unknown end tags are skipped, td/th/tr/p/li end the open one of
    /// their kind, void elements take no children, and rows put straight into a table go into an
    /// added tbody.
    /// </summary>
    internal static class HtmlParser
    {
        private static readonly Regex Token = new Regex(
            @"<!--.*?-->|<![^>]*>|<\?[^>]*>|</\s*([A-Za-z][A-Za-z0-9]*)\s*>|<([A-Za-z][A-Za-z0-9]*)((?:\s+[^\s=/>]+(?:\s*=\s*(?:""[^""]*""|'[^']*'|[^\s>]+))?)*)\s*/?>",
            RegexOptions.Singleline);

        private static readonly Regex Attribute = new Regex(@"([^\s=/>]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?");

        public static void Parse(string html, HTMLGenericElement container)
        {
            Stack<HTMLGenericElement> open = new Stack<HTMLGenericElement>();
            open.Push(container);
            int at = 0;
            while (at < html.Length)
            {
                Match match = Token.Match(html, at);
                int end = match.Success ? match.Index : html.Length;
                if (end > at)
                {
                    AddText(open.Peek(), WebUtility.HtmlDecode(html.Substring(at, end - at)));
                }
                if (!match.Success)
                {
                    break;
                }
                at = match.Index + match.Length;
                if (match.Groups[1].Success)
                {
                    Close(open, match.Groups[1].Value.ToLowerInvariant());
                }
                else if (match.Groups[2].Success)
                {
                    string tag = match.Groups[2].Value.ToLowerInvariant();
                    HTMLGenericElement element = HTMLGenericElement.Create(tag);
                    foreach (Match attribute in Attribute.Matches(match.Groups[3].Value))
                    {
                        string value = attribute.Groups[2].Success ? attribute.Groups[2].Value : attribute.Groups[3].Success ? attribute.Groups[3].Value : attribute.Groups[4].Value;
                        element.setAttribute(attribute.Groups[1].Value, WebUtility.HtmlDecode(value));
                    }
                    Open(open, element, tag);
                    if (tag == "script" || tag == "style")
                    {
                        int close = html.IndexOf("</" + tag, at, StringComparison.OrdinalIgnoreCase);
                        int stop = close < 0 ? html.Length : close;
                        AddText(element, html.Substring(at, stop - at));
                        at = stop;
                    }
                }
            }
        }

        private static void AddText(HTMLGenericElement parent, string text)
        {
            if (text.Length == 0)
            {
                return;
            }
            if ((parent is HTMLTable || parent is HTMLTableSection || parent is HTMLTableRow) && text.Trim().Length == 0)
            {
                return;
            }
            parent.appendChild(new HTMLDOMTextNode(text));
        }

        private static void Open(Stack<HTMLGenericElement> open, HTMLGenericElement element, string tag)
        {
            if (tag == "td" || tag == "th")
            {
                CloseUpTo(open, "tr", new[] { "td", "th" });
            }
            else if (tag == "tr")
            {
                CloseUpTo(open, "table", new[] { "tr", "td", "th" });
            }
            else if (tag == "p" || tag == "li")
            {
                CloseUpTo(open, null, new[] { tag });
            }
            if (tag == "tr" && open.Peek() is HTMLTable)
            {
                HTMLGenericElement section = HTMLGenericElement.Create("tbody");
                open.Peek().appendChild(section);
                open.Push(section);
            }
            open.Peek().appendChild(element);
            if (!HTMLGenericElement.VoidTags.Contains(tag))
            {
                open.Push(element);
            }
        }

        /// <summary>
        /// Closes open elements of the given tags found before reaching a boundary tag.
        /// </summary>
        private static void CloseUpTo(Stack<HTMLGenericElement> open, string boundary, string[] tags)
        {
            foreach (HTMLGenericElement element in open)
            {
                string tag = element.tagName.ToLowerInvariant();
                if (tag == boundary || open.Count == 1)
                {
                    return;
                }
                if (tags.Contains(tag))
                {
                    Close(open, tag);
                    return;
                }
            }
        }

        private static void Close(Stack<HTMLGenericElement> open, string tag)
        {
            if (!open.Take(open.Count - 1).Any(p => p.tagName.ToLowerInvariant() == tag))
            {
                return;
            }
            while (open.Count > 1)
            {
                HTMLGenericElement element = open.Pop();
                if (element.tagName.ToLowerInvariant() == tag)
                {
                    return;
                }
            }
        }
    }
}
