// Part of the Microsoft.Office.Interop.PowerPoint stand-in: the plain text form in which a
// presentation is saved and read back. "=== Slide n ===" starts a slide; "Text: ..." is a shape
// with text ("\n" written as \n), "Table:" is followed by its rows "| cell | cell |", and
// "Picture" is a pasted picture.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    internal static class PresentationText
    {
        public static void Write(Presentation presentation, string path)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("Presentation: " + Path.GetFileName(path));
            foreach (Slide slide in presentation.Slides.Items)
            {
                text.AppendLine("=== Slide " + slide.SlideIndex + " ===");
                foreach (Shape shape in slide.Shapes.Items)
                {
                    if (shape.HasTable == MsoTriState.msoTrue)
                    {
                        text.AppendLine("Table:");
                        foreach (Row row in shape.Table.RowList)
                        {
                            text.AppendLine("| " + string.Join(" | ", row.CellList.Select(p => Escape(p.Shape.TextFrame.Text)).ToArray()) + " |");
                        }
                    }
                    else if (shape.HasTextFrame == MsoTriState.msoTrue)
                    {
                        text.AppendLine("Text: " + Escape(shape.TextFrame.Text));
                    }
                    else
                    {
                        text.AppendLine("Picture");
                    }
                }
            }
            string directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Fills the presentation from a file in this form; any other file gives no slides.
        /// </summary>
        public static void Read(Presentation presentation, string path)
        {
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            if (lines.Length == 0 || !lines[0].StartsWith("Presentation: "))
            {
                return;
            }
            Slide slide = null;
            List<string[]> tableRows = null;
            float top = 36;
            foreach (string line in lines.Skip(1).Concat(new[] { "" }))
            {
                if (tableRows != null && !line.StartsWith("|"))
                {
                    Shape table = slide.Shapes.AddTable(tableRows.Count, tableRows.Max(p => p.Length), 36, top, 648, 0);
                    for (int r = 0; r < tableRows.Count; r++)
                    {
                        for (int c = 0; c < tableRows[r].Length; c++)
                        {
                            table.Table.Cell(r + 1, c + 1).Shape.TextFrame.TextRange.Text = Unescape(tableRows[r][c].Trim());
                        }
                    }
                    top += table.Height + 12;
                    tableRows = null;
                }
                if (line.StartsWith("=== Slide "))
                {
                    slide = presentation.Slides.Add(presentation.Slides.Count + 1, PpSlideLayout.ppLayoutBlank);
                    top = 36;
                }
                else if (slide == null)
                {
                    continue;
                }
                else if (line.StartsWith("Text: "))
                {
                    Shape shape = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 36, top, 648, 50);
                    shape.TextFrame.TextRange.Text = Unescape(line.Substring(6));
                    top += 62;
                }
                else if (line == "Table:")
                {
                    tableRows = new List<string[]>();
                }
                else if (line.StartsWith("|") && tableRows != null)
                {
                    tableRows.Add(line.Trim().Trim('|').Split('|'));
                }
                else if (line == "Picture")
                {
                    slide.Shapes.Paste();
                }
            }
        }

        private static string Escape(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace("|", "\\/").Replace("\r", "\\n");
        }

        private static string Unescape(string text)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    char next = text[++i];
                    result.Append(next == 'n' ? '\r' : next == '/' ? '|' : next);
                }
                else
                {
                    result.Append(text[i]);
                }
            }
            return result.ToString();
        }
    }
}
