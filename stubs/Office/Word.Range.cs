// Stand-in for Microsoft.Office.Interop.Word: Range, Font, Fields and Field, over the content
// model of this stand-in. A story (the document body or one table cell) is a list of nodes:
// text (with "\r" as the paragraph mark, optionally a link), fields, tables and breaks. A
// range is a span of nodes of one story, one table row, or a field's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    internal abstract class Node
    {
        public Story Story;
    }

    internal class TextNode : Node
    {
        public string Text;
        public string LinkTarget;

        public TextNode(string text)
        {
            Text = text;
        }
    }

    internal class FieldNode : Node
    {
        public readonly Field Field;

        public FieldNode(string code, string result)
        {
            Field = new Field(this, code, result);
        }
    }

    internal class TableNode : Node
    {
        public Table Table;
    }

    internal class BreakNode : Node
    {
        public readonly WdBreakType Type;

        public BreakNode(WdBreakType type)
        {
            Type = type;
        }
    }

    internal class Story
    {
        public readonly Document Document;
        public readonly List<Node> Nodes = new List<Node>();
        public readonly Font Font = new Font();

        public Story(Document document)
        {
            Document = document;
        }

        public Range Whole()
        {
            return new Range(this, 0, 0) { IsWhole = true };
        }

        /// <summary>
        /// Puts the nodes in place of [start, end) and keeps the document's selection on the same
        /// content when it lies after the change.
        /// </summary>
        public void Replace(int start, int end, IList<Node> nodes)
        {
            Nodes.RemoveRange(start, end - start);
            Nodes.InsertRange(start, nodes);
            foreach (Node node in nodes)
            {
                node.Story = this;
            }
            Selection selection = Document.ActiveWindow == null ? null : Document.ActiveWindow.Selection;
            if (selection != null && selection.Current != null && selection.Current.Story == this && !selection.Current.IsWhole && selection.Current.Row == null)
            {
                int delta = nodes.Count - (end - start);
                Range current = selection.Current;
                if (current.Start >= end)
                {
                    selection.Current = new Range(this, current.Start + delta, current.End + delta);
                }
                else if (current.End > start)
                {
                    selection.Current = new Range(this, start + nodes.Count, start + nodes.Count);
                }
            }
        }

        public string Text(int start, int end)
        {
            StringBuilder text = new StringBuilder();
            for (int i = start; i < end; i++)
            {
                Node node = Nodes[i];
                if (node is TextNode)
                {
                    text.Append(((TextNode)node).Text);
                }
                else if (node is FieldNode)
                {
                    text.Append(((FieldNode)node).Field.ResultText);
                }
                else if (node is BreakNode)
                {
                    text.Append('\f');
                }
                else if (node is TableNode)
                {
                    foreach (Row row in ((TableNode)node).Table.RowList)
                    {
                        foreach (Cell cell in row.CellList)
                        {
                            text.Append(cell.Story.Text(0, cell.Story.Nodes.Count)).Append("\r\a");
                        }
                        text.Append("\r\a");
                    }
                }
            }
            return text.ToString();
        }
    }

    public class Range
    {
        internal Story Story;
        private int start, end;
        internal bool IsWhole;
        internal Row Row;
        private Field codeOf;

        internal Range(Story story, int start, int end)
        {
            Story = story;
            this.start = start;
            this.end = end;
        }

        internal Range(Row row)
        {
            Row = row;
        }

        internal Range(Field field)
        {
            codeOf = field;
        }

        internal int Start
        {
            get { return IsWhole ? 0 : start; }
        }

        internal int End
        {
            get { return IsWhole ? Story.Nodes.Count : end; }
        }

        internal Range Copy()
        {
            Range copy = (Range)MemberwiseClone();
            return copy;
        }

        internal Range Collapsed(bool toStart)
        {
            RequireStory();
            int at = toStart ? Start : End;
            return new Range(Story, at, at);
        }

        private void RequireStory()
        {
            if (Story == null)
            {
                throw new NotSupportedException("This range does not stand for a span of text.");
            }
        }

        /// <summary>
        /// Puts the node in place of this range's content; returns the insertion point after it.
        /// </summary>
        internal Range ReplaceWith(Node node)
        {
            RequireStory();
            int from = Start;
            Story.Replace(from, End, new List<Node> { node });
            return new Range(Story, from + 1, from + 1);
        }

        internal Document Document
        {
            get { return Story != null ? Story.Document : Row != null ? Row.Table.Document : codeOf.Document; }
        }

        /// <summary>
        /// The text shown (a field gives its result, a field's Code its code); setting it replaces
        /// the range's content.
        /// </summary>
        public string Text
        {
            get
            {
                if (codeOf != null)
                {
                    return codeOf.CodeText;
                }
                if (Row != null)
                {
                    return string.Join("\t", Row.CellList.Select(p => p.Story.Text(0, p.Story.Nodes.Count)).ToArray());
                }
                return Story.Text(Start, End);
            }
            set
            {
                if (codeOf != null)
                {
                    codeOf.CodeText = value ?? "";
                }
                else
                {
                    RequireStory();
                    int from = Start;
                    Story.Replace(from, End, new List<Node> { new TextNode(value ?? "") });
                    if (!IsWhole)
                    {
                        end = from + 1;
                    }
                }
            }
        }

        public Font Font
        {
            get { return Story != null ? Story.Font : new Font(); }
        }

        public Fields Fields
        {
            get { return new Fields(FieldList()); }
        }

        internal List<Field> FieldList()
        {
            List<Field> fields = new List<Field>();
            if (Row != null)
            {
                foreach (Cell cell in Row.CellList)
                {
                    fields.AddRange(cell.Story.Whole().FieldList());
                }
                return fields;
            }
            if (Story == null)
            {
                return fields;
            }
            for (int i = Start; i < End; i++)
            {
                FieldNode field = Story.Nodes[i] as FieldNode;
                TableNode table = Story.Nodes[i] as TableNode;
                if (field != null)
                {
                    fields.Add(field.Field);
                }
                else if (table != null)
                {
                    foreach (Row row in table.Table.RowList)
                    {
                        fields.AddRange(new Range(row).FieldList());
                    }
                }
            }
            return fields;
        }

        internal List<Table> TableList()
        {
            List<Table> tables = new List<Table>();
            if (Story != null)
            {
                for (int i = Start; i < End; i++)
                {
                    TableNode table = Story.Nodes[i] as TableNode;
                    if (table != null)
                    {
                        tables.Add(table.Table);
                    }
                }
            }
            return tables;
        }

        public void InsertAfter(string Text)
        {
            RequireStory();
            int at = End;
            Story.Replace(at, at, new List<Node> { new TextNode(Text ?? "") });
            if (!IsWhole)
            {
                end = at + 1;
            }
        }

        /// <summary>
        /// Replaces the range with a break (a page break unless Type says otherwise).
        /// </summary>
        public void InsertBreak(ref object Type)
        {
            if (Story != Document.Body)
            {
                throw new InvalidOperationException("A break can only go into the main text.");
            }
            Range after = ReplaceWith(new BreakNode(Type is WdBreakType ? (WdBreakType)Type : WdBreakType.wdPageBreak));
            start = after.Start;
            end = after.End;
            IsWhole = false;
        }

    }

    public class Font
    {
        public int Bold { get; set; }
    }

    public class Fields : IEnumerable
    {
        private readonly List<Field> items;

        internal Fields(List<Field> items)
        {
            this.items = items;
        }

        /// <summary>
        /// The fields as they were when the collection was taken, skipping any removed from the
        /// document since.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (Field field in items)
            {
                if (field.InDocument)
                {
                    yield return field;
                }
            }
        }
    }

    public class Field
    {
        private readonly FieldNode node;
        internal string CodeText;
        internal string ResultText;

        internal Field(FieldNode node, string code, string result)
        {
            this.node = node;
            CodeText = code;
            ResultText = result;
        }

        internal Document Document
        {
            get { return node.Story.Document; }
        }

        /// <summary>
        /// True while the field's node is still in a story that belongs to the document.
        /// </summary>
        internal bool InDocument
        {
            get
            {
                Story story = node.Story;
                if (story == null || !story.Nodes.Contains(node))
                {
                    return false;
                }
                if (story == story.Document.Body)
                {
                    return true;
                }
                foreach (Table table in story.Document.Body.Whole().TableList())
                {
                    foreach (Row row in table.RowList)
                    {
                        if (row.CellList.Any(p => p.Story == story))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public Range Code
        {
            get { return new Range(this); }
        }

        public void Select()
        {
            int index = node.Story.Nodes.IndexOf(node);
            if (index < 0)
            {
                throw new InvalidOperationException("The field has been deleted.");
            }
            Document.ActiveWindow.Selection.Current = new Range(node.Story, index, index + 1);
        }
    }
}
