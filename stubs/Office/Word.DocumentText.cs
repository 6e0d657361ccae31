// Part of the Microsoft.Office.Interop.Word stand-in: the plain text form in which a document
// is saved and read back. Paragraphs are lines; a field is written { code } (its code as Word
// shows it, e.g. "{ MERGEFIELD Name \* MERGEFORMAT }"); a table row is a line "| cell | cell |";
// a page break is the line "----- page break -----"; a link is written text <target>, and a
// bookmark as [bookmark name] before what it marks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    internal static class DocumentText
    {
        private const string PageBreak = "----- page break -----";

        public static void Write(Document document, string path)
        {
            StringBuilder text = new StringBuilder();
            Story body = document.Body;
            for (int i = 0; i < body.Nodes.Count; i++)
            {
                Node node = body.Nodes[i];
                foreach (Bookmark bookmark in document.Bookmarks.Items.Where(p => p.Range.Story == body && p.Range.Start == i && p.Range.End > i))
                {
                    text.Append("[bookmark " + bookmark.Name + "]");
                }
                if (node is TableNode)
                {
                    EndLine(text);
                    foreach (Row row in ((TableNode)node).Table.RowList)
                    {
                        text.Append("|");
                        foreach (Cell cell in row.CellList)
                        {
                            text.Append(" " + Inline(cell.Story).Replace(Environment.NewLine, " ") + " |");
                        }
                        text.AppendLine();
                    }
                }
                else if (node is BreakNode)
                {
                    EndLine(text);
                    text.AppendLine(((BreakNode)node).Type == WdBreakType.wdPageBreak ? PageBreak : "");
                }
                else
                {
                    text.Append(InlineNode(node));
                }
            }
            EndLine(text);
            string directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }

        private static void EndLine(StringBuilder text)
        {
            if (text.Length > 0 && text[text.Length - 1] != '\n')
            {
                text.AppendLine();
            }
        }

        private static string Inline(Story story)
        {
            return string.Concat(story.Nodes.Select(InlineNode).ToArray());
        }

        private static string InlineNode(Node node)
        {
            TextNode textNode = node as TextNode;
            if (textNode != null)
            {
                string value = textNode.Text.Replace("\r\n", "\r").Replace("\r", Environment.NewLine);
                return textNode.LinkTarget == null ? value : value + " <" + textNode.LinkTarget + ">";
            }
            FieldNode field = node as FieldNode;
            if (field != null)
            {
                return "{" + field.Field.CodeText + "}";
            }
            return "";
        }

        /// <summary>
        /// Fills the document's body from a file in this form.
        /// </summary>
        public static void Read(Document document, string path)
        {
            Story body = document.Body;
            List<Node> nodes = new List<Node>();
            Table table = null;
            TableNode tableNode = null;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.StartsWith("|"))
                {
                    if (table == null)
                    {
                        tableNode = new TableNode();
                        table = new Table(document, tableNode);
                        tableNode.Table = table;
                        nodes.Add(tableNode);
                    }
                    string[] cells = line.Trim().Trim('|').Split('|');
                    Row row = new Row(table, cells.Length);
                    for (int i = 0; i < cells.Length; i++)
                    {
                        Story story = row.CellList[i].Story;
                        story.Replace(0, 0, ParseInline(cells[i].Trim()));
                    }
                    table.RowList.Add(row);
                    continue;
                }
                table = null;
                if (line == PageBreak)
                {
                    nodes.Add(new BreakNode(WdBreakType.wdPageBreak));
                    continue;
                }
                nodes.AddRange(ParseInline(line));
                nodes.Add(new TextNode("\r"));
            }
            body.Replace(body.Nodes.Count, body.Nodes.Count, nodes);
        }

        /// <summary>
        /// Splits a line into text and { field code } nodes.
        /// </summary>
        private static List<Node> ParseInline(string line)
        {
            List<Node> nodes = new List<Node>();
            int at = 0;
            while (at < line.Length)
            {
                int open = line.IndexOf('{', at);
                int close = open < 0 ? -1 : line.IndexOf('}', open);
                if (open < 0 || close < 0)
                {
                    nodes.Add(new TextNode(line.Substring(at)));
                    break;
                }
                if (open > at)
                {
                    nodes.Add(new TextNode(line.Substring(at, open - at)));
                }
                string code = line.Substring(open + 1, close - open - 1);
                nodes.Add(new FieldNode(code, FieldResult(code)));
                at = close + 1;
            }
            return nodes;
        }

        /// <summary>
        /// What Word shows for an unmerged MERGEFIELD: its name in chevrons.
        /// </summary>
        private static string FieldResult(string code)
        {
            string[] words = code.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 1 && words[0].Equals("MERGEFIELD", StringComparison.OrdinalIgnoreCase))
            {
                return "\u00AB" + words[1].Trim('"') + "\u00BB";
            }
            return "";
        }
    }
}
