// Stand-in for Microsoft.Office.Interop.PowerPoint: Shapes, Shape, ShapeRange, FillFormat,
// LineFormat, ColorFormat, TextFrame, TextRange and Font.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Shapes : IEnumerable
    {
        private readonly Slide slide;
        internal readonly List<Shape> Items = new List<Shape>();

        internal Shapes(Slide slide)
        {
            this.slide = slide;
        }

        public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height)
        {
            return Add(new Shape(slide, Type == MsoAutoShapeType.msoShapeRectangle ? "Rectangle" : "AutoShape", Left, Top, Width, Height, true));
        }

        /// <summary>
        /// A table of NumRows by NumColumns; the width is shared out evenly among the columns
        /// (PowerPoint's default of 720 less margins when it is 0).
        /// </summary>
        public Shape AddTable(int NumRows, int NumColumns, float Left = -1, float Top = -1, float Width = -1, float Height = -1)
        {
            if (NumRows < 1 || NumColumns < 1 || NumRows > 75 || NumColumns > 75)
            {
                throw new ArgumentOutOfRangeException("NumRows");
            }
            float width = Width > 0 ? Width : slide.Parent.PageSetup.SlideWidth - 72;
            Shape shape = new Shape(slide, "Table", Left < 0 ? 36 : Left, Top < 0 ? 90 : Top, width, 0, false);
            shape.TableData = new Table(shape, NumRows, NumColumns, width / NumColumns);
            if (Height > 0)
            {
                foreach (Row row in shape.TableData.RowList)
                {
                    row.Height = Height / NumRows;
                }
            }
            return Add(shape);
        }

        /// <summary>
        /// Pastes the image put on the clipboard as a picture; PowerPoint centres a pasted item
        /// on the slide.
        /// </summary>
        public ShapeRange Paste()
        {
            Shape shape = new Shape(slide, "Picture", 0, slide.Parent.PageSetup.SlideHeight / 2, 0, 0, false);
            Add(shape);
            return new ShapeRange(new List<Shape> { shape });
        }

        private Shape Add(Shape shape)
        {
            shape.Name = shape.Name + " " + (Items.Count + 1);
            Items.Add(shape);
            return shape;
        }

        internal void Remove(Shape shape)
        {
            Items.Remove(shape);
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Shape>(Items).GetEnumerator();
        }
    }

    public class Shape
    {
        private readonly object parent;
        private readonly Slide slide;
        private readonly FillFormat fill = new FillFormat();
        private readonly TextFrame textFrame;
        private float width, height;

        internal Shape(object parent, string name, float left, float top, float width, float height, bool hasTextFrame)
        {
            this.parent = parent;
            this.slide = parent as Slide ?? ((Cell)parent).Table.Shape.Slide;
            Name = name;
            Left = left;
            Top = top;
            this.width = width;
            this.height = height;
            textFrame = hasTextFrame ? new TextFrame(this) : null;
        }

        internal Slide Slide
        {
            get { return slide; }
        }

        internal Table TableData { get; set; }

        /// <summary>
        /// The slide the shape is on (the cell, for the shape of a table cell).
        /// </summary>
        public object Parent
        {
            get { return parent; }
        }

        internal string Name { get; set; }

        public float Left { get; set; }

        public float Top { get; set; }

        /// <summary>
        /// A table's width is the sum of its columns; setting it scales them.
        /// </summary>
        public float Width
        {
            get { return TableData != null ? TableData.ColumnWidths.Sum() : width; }
            set
            {
                if (TableData != null)
                {
                    float current = TableData.ColumnWidths.Sum();
                    for (int i = 0; i < TableData.ColumnWidths.Count; i++)
                    {
                        TableData.ColumnWidths[i] = current > 0 ? TableData.ColumnWidths[i] * value / current : value / TableData.ColumnWidths.Count;
                    }
                }
                width = value;
            }
        }

        internal float Height
        {
            get { return TableData != null ? TableData.RowList.Sum(p => p.Height) : height; }
            set { height = value; }
        }

        public MsoTriState HasTable
        {
            get { return TableData != null ? MsoTriState.msoTrue : MsoTriState.msoFalse; }
        }

        public MsoTriState HasTextFrame
        {
            get { return textFrame != null ? MsoTriState.msoTrue : MsoTriState.msoFalse; }
        }

        public Table Table
        {
            get
            {
                if (TableData == null)
                {
                    throw new InvalidOperationException("This shape does not have a table.");
                }
                return TableData;
            }
        }

        public TextFrame TextFrame
        {
            get
            {
                if (textFrame == null)
                {
                    throw new InvalidOperationException("This shape does not have a text frame.");
                }
                return textFrame;
            }
        }

        public FillFormat Fill
        {
            get { return fill; }
        }

        public void IncrementTop(float Increment)
        {
            Top += Increment;
        }

        internal void Delete()
        {
            slide.Shapes.Remove(this);
        }
    }

    public class ShapeRange : IEnumerable
    {
        private readonly List<Shape> shapes;

        internal ShapeRange(List<Shape> shapes)
        {
            this.shapes = shapes;
        }

        public float Top
        {
            get { return shapes[0].Top; }
            set { shapes.ForEach(p => p.Top = value); }
        }

        public FillFormat Fill
        {
            get { return shapes[0].Fill; }
        }

        public void IncrementTop(float Increment)
        {
            shapes.ForEach(p => p.IncrementTop(Increment));
        }

        public IEnumerator GetEnumerator()
        {
            return shapes.GetEnumerator();
        }
    }

    public class ColorFormat
    {
        public int RGB { get; set; }
    }

    public class FillFormat
    {
        public FillFormat()
        {
            ForeColor = new ColorFormat();
            BackColor = new ColorFormat();
        }

        public ColorFormat ForeColor { get; set; }

        public ColorFormat BackColor { get; set; }
    }

    public class LineFormat
    {
        public LineFormat()
        {
            ForeColor = new ColorFormat();
            BackColor = new ColorFormat();
            Style = MsoLineStyle.msoLineSingle;
            Visible = MsoTriState.msoTrue;
            Weight = 1;
        }

        public ColorFormat ForeColor { get; set; }

        public ColorFormat BackColor { get; set; }

        public MsoLineStyle Style { get; set; }

        public float Transparency { get; set; }

        public MsoTriState Visible { get; set; }

        public float Weight { get; set; }
    }

    public class TextFrame
    {
        private readonly Shape shape;
        internal string Text = "";
        internal readonly Font Font = new Font();

        internal TextFrame(Shape shape)
        {
            this.shape = shape;
        }

        internal Shape Shape
        {
            get { return shape; }
        }

        public TextRange TextRange
        {
            get { return new TextRange(this); }
        }

        public MsoTriState HasText
        {
            get { return Text.Length > 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse; }
        }
    }

    public class TextRange
    {
        private readonly TextFrame frame;
        private readonly string copiedText;

        internal TextRange(TextFrame frame)
        {
            this.frame = frame;
        }

        private TextRange(string copiedText)
        {
            this.copiedText = copiedText;
        }

        /// <summary>
        /// The frame's text; PowerPoint keeps "\r" as its paragraph mark, so "\r\n" and "\n" are
        /// stored as "\r".
        /// </summary>
        public string Text
        {
            get { return frame == null ? copiedText : frame.Text; }
            set { frame.Text = (value ?? "").Replace("\r\n", "\r").Replace("\n", "\r"); }
        }

        public Font Font
        {
            get { return frame.Font; }
        }

        public void Copy()
        {
            frame.Shape.Slide.Parent.Application.Clipboard = new TextRange(frame.Text);
        }

        /// <summary>
        /// Replaces the text with the text last copied.
        /// </summary>
        public TextRange Paste()
        {
            TextRange copied = frame.Shape.Slide.Parent.Application.Clipboard;
            if (copied == null)
            {
                throw new InvalidOperationException("The clipboard is empty.");
            }
            frame.Text = copied.Text;
            return this;
        }
    }

    public class Font
    {
        public Font()
        {
            Color = new ColorFormat();
            Name = "Arial";
            Size = 18;
            Bold = MsoTriState.msoFalse;
            Italic = MsoTriState.msoFalse;
            Subscript = MsoTriState.msoFalse;
            Superscript = MsoTriState.msoFalse;
        }

        public MsoTriState Bold { get; set; }

        public MsoTriState Italic { get; set; }

        public MsoTriState Subscript { get; set; }

        public MsoTriState Superscript { get; set; }

        public string Name { get; set; }

        public float Size { get; set; }

        public ColorFormat Color { get; private set; }
    }
}
