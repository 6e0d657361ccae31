// Stand-in for Microsoft.Office.Interop.Word: _Application, Application, ApplicationClass,
// Documents, Document, Window, Selection, Bookmarks and Hyperlinks. Word is a host program;
// this keeps each document's text, fields and tables in memory and saves them as plain text
// (see DocumentText).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class _Application
    {
        private readonly Documents documents;

        public _Application()
        {
            documents = new Documents(this);
        }

        public Documents Documents
        {
            get { return documents; }
        }

        /// <summary>
        /// The document last added, opened or activated; Word refuses when none is open.
        /// </summary>
        internal Document ActiveDocument
        {
            get
            {
                if (documents.Items.Count == 0)
                {
                    throw new InvalidOperationException("This command is not available because no document is open.");
                }
                return documents.Active;
            }
        }

        public Window ActiveWindow
        {
            get { return ActiveDocument.ActiveWindow; }
        }

        public Selection Selection
        {
            get { return ActiveDocument.ActiveWindow.Selection; }
        }

        public bool Visible { get; set; }

        public WdWindowState WindowState { get; set; }

    }

    public class Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Documents : IEnumerable
    {
        private readonly _Application application;
        internal readonly List<Document> Items = new List<Document>();
        private int documentCount = 0;

        internal Documents(_Application application)
        {
            this.application = application;
        }

        internal Document Active { get; set; }

        /// <summary>
        /// A new document based on Template (a file saved in this stand-in's plain text form), or
        /// an empty one when no template is given.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            documentCount++;
            Document document = new Document(application, "Document" + documentCount, null);
            string template = Template as string;
            if (!string.IsNullOrEmpty(template))
            {
                DocumentText.Read(document, FindFile(template));
            }
            Register(document);
            return document;
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            string path = FindFile((string)FileName);
            Document document = new Document(application, Path.GetFileName(path), path);
            DocumentText.Read(document, path);
            Register(document);
            return document;
        }

        private static string FindFile(string fileName)
        {
            string path = Path.GetFullPath(fileName);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("This file could not be found. (" + fileName + ")", fileName);
            }
            return path;
        }

        private void Register(Document document)
        {
            Items.Add(document);
            Active = document;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Document>(Items).GetEnumerator();
        }
    }

    public class Document
    {
        private readonly _Application application;
        private readonly Window window;
        private readonly Hyperlinks hyperlinks;
        private readonly Bookmarks bookmarks;
        private string fullName;
        internal readonly Story Body;

        internal Document(_Application application, string name, string fullName)
        {
            this.application = application;
            this.Name = name;
            this.fullName = fullName;
            Body = new Story(this);
            window = new Window(this);
            hyperlinks = new Hyperlinks(this);
            bookmarks = new Bookmarks(this);
        }

        internal _Application Application
        {
            get { return application; }
        }

        internal string Name { get; private set; }

        public Window ActiveWindow
        {
            get { return window; }
        }

        public Fields Fields
        {
            get { return new Fields(Body.Whole().FieldList()); }
        }

        public Tables Tables
        {
            get { return new Tables(this); }
        }

        public Hyperlinks Hyperlinks
        {
            get { return hyperlinks; }
        }

        public Bookmarks Bookmarks
        {
            get { return bookmarks; }
        }

        /// <summary>
        /// Moves the selection: to the start of the last page (after the last page break), to
        /// page Count, or to the bookmark Name; returns the selection's range.
        /// </summary>
        public Range GoTo(ref object What, ref object Which, ref object Count, ref object Name)
        {
            Selection selection = window.Selection;
            if (What is WdGoToItem && (WdGoToItem)What == WdGoToItem.wdGoToBookmark)
            {
                Bookmark bookmark = bookmarks.Find((string)Name);
                if (bookmark == null)
                {
                    throw new ArgumentException("The bookmark does not exist.");
                }
                selection.Current = bookmark.Range.Collapsed(true);
                return selection.Range;
            }
            List<int> pageStarts = new List<int> { 0 };
            for (int i = 0; i < Body.Nodes.Count; i++)
            {
                BreakNode pageBreak = Body.Nodes[i] as BreakNode;
                if (pageBreak != null && pageBreak.Type == WdBreakType.wdPageBreak)
                {
                    pageStarts.Add(i + 1);
                }
            }
            int page = pageStarts.Count;
            if (Which is WdGoToDirection && (WdGoToDirection)Which == WdGoToDirection.wdGoToFirst)
            {
                page = 1;
            }
            else if (Count is int)
            {
                page = Math.Max(1, Math.Min((int)Count, pageStarts.Count));
            }
            selection.Current = new Range(Body, pageStarts[page - 1], pageStarts[page - 1]);
            return selection.Range;
        }

        /// <summary>
        /// Saves to the file it was opened from or saved as; a document never saved is written
        /// under its name in the current directory.
        /// </summary>
        public void Save()
        {
            string target = fullName ?? Path.GetFullPath(Name + ".doc");
            DocumentText.Write(this, target);
            fullName = target;
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            string target = Path.GetFullPath((string)FileName);
            DocumentText.Write(this, target);
            fullName = target;
            Name = Path.GetFileName(target);
        }
    }

    public class Window
    {
        private readonly Document document;
        private readonly Selection selection;

        internal Window(Document document)
        {
            this.document = document;
            selection = new Selection(document);
        }

        public Selection Selection
        {
            get { return selection; }
        }
    }

    public class Selection
    {
        private readonly Document document;

        internal Selection(Document document)
        {
            this.document = document;
            Current = new Range(document.Body, 0, 0);
        }

        /// <summary>
        /// The selected span; the body's start when the document opens.
        /// </summary>
        internal Range Current { get; set; }

        public Range Range
        {
            get { return Current.Copy(); }
        }

        public Hyperlinks Hyperlinks
        {
            get { return document.Hyperlinks; }
        }

        /// <summary>
        /// With wdStory, moves to the end of the document (or selects to it when Extend is
        /// wdExtend = 1); returns how many items the selection moved over.
        /// </summary>
        public int EndKey(ref object Unit, ref object Extend)
        {
            if (Unit is WdUnits && (WdUnits)Unit != WdUnits.wdStory)
            {
                throw new NotSupportedException("Only the end of the story is supported.");
            }
            Story body = document.Body;
            int moved = Current.Story == body ? body.Nodes.Count - Current.End : body.Nodes.Count;
            bool extend = Extend is int && (int)Extend == 1;
            Current = new Range(body, extend && Current.Story == body ? Current.Start : body.Nodes.Count, body.Nodes.Count);
            return moved;
        }

        /// <summary>
        /// Replaces the selection with the text and leaves the insertion point after it.
        /// </summary>
        public void TypeText(string Text)
        {
            Current = Current.ReplaceWith(new TextNode(Text ?? ""));
        }

        public void TypeParagraph()
        {
            TypeText("\r");
        }
    }

    public class Bookmarks : IEnumerable
    {
        private readonly Document document;
        internal readonly List<Bookmark> Items = new List<Bookmark>();

        internal Bookmarks(Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// Names a range; Word refuses names that do not start with a letter or hold anything
        /// but letters, digits and underscores, and moves an existing name to the new range.
        /// </summary>
        public Bookmark Add(string Name, ref object Range)
        {
            if (string.IsNullOrEmpty(Name) || Name.Length > 40 || !char.IsLetter(Name[0]) || !Name.All(p => char.IsLetterOrDigit(p) || p == '_'))
            {
                throw new ArgumentException("Bad bookmark name.");
            }
            Range range = Range as Range ?? document.ActiveWindow.Selection.Range;
            Items.RemoveAll(p => string.Equals(p.Name, Name, StringComparison.OrdinalIgnoreCase));
            Bookmark bookmark = new Bookmark(Name, range);
            Items.Add(bookmark);
            return bookmark;
        }

        internal Bookmark Find(string name)
        {
            return Items.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class Bookmark
    {
        internal Bookmark(string name, Range range)
        {
            Name = name;
            Range = range;
        }

        internal string Name { get; private set; }

        internal Range Range { get; private set; }
    }

    public class Hyperlinks : IEnumerable
    {
        private readonly Document document;
        internal readonly List<Hyperlink> Items = new List<Hyperlink>();

        internal Hyperlinks(Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// Turns the anchor into a link to Address (a file or URL) or SubAddress (a bookmark);
        /// the anchor's text becomes TextToDisplay when that is given.
        /// </summary>
        public Hyperlink Add(object Anchor, ref object Address, ref object SubAddress, ref object ScreenTip, ref object TextToDisplay, ref object Target)
        {
            Range anchor = (Range)Anchor;
            string address = Address as string ?? "";
            string subAddress = SubAddress as string ?? "";
            string text = TextToDisplay as string;
            if (string.IsNullOrEmpty(text))
            {
                text = anchor.Text;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = address.Length > 0 ? address : subAddress;
            }
            TextNode node = new TextNode(text) { LinkTarget = address.Length > 0 ? address : "#" + subAddress };
            Range linked = anchor.ReplaceWith(node);
            Hyperlink hyperlink = new Hyperlink(address, subAddress, text, new Range(linked.Story, linked.Start - 1, linked.Start));
            Items.Add(hyperlink);
            return hyperlink;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class Hyperlink
    {
        internal Hyperlink(string address, string subAddress, string textToDisplay, Range range)
        {
            Address = address;
            SubAddress = subAddress;
            TextToDisplay = textToDisplay;
            Range = range;
        }

        internal string Address { get; private set; }

        internal string SubAddress { get; private set; }

        internal string TextToDisplay { get; private set; }

        internal Range Range { get; private set; }
    }
}
