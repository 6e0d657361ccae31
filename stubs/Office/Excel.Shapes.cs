// Stand-in for Microsoft.Office.Interop.Excel: Shapes, Shape, FillFormat, LineFormat,
// ColorFormat, ShadowFormat, ThreeDFormat, TextFrame and Characters (the text boxes drawn on a
// worksheet, kept with their text and formats).
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class Shapes : IEnumerable
    {
        internal readonly List<Shape> Items = new List<Shape>();

        public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height)
        {
            if (Width < 0 || Height < 0)
            {
                throw new ArgumentOutOfRangeException("Width");
            }
            Shape shape = new Shape("TextBox " + (Items.Count + 1), Left, Top, Width, Height);
            Items.Add(shape);
            return shape;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class Shape
    {
        private readonly FillFormat fill = new FillFormat();
        private readonly LineFormat line = new LineFormat();
        private readonly TextFrame textFrame = new TextFrame();
        private readonly ShadowFormat shadow = new ShadowFormat();
        private readonly ThreeDFormat threeD = new ThreeDFormat();

        internal Shape(string name, float left, float top, float width, float height)
        {
            Name = name;
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        internal string Name { get; set; }

        internal float Left { get; set; }

        internal float Top { get; set; }

        internal float Width { get; set; }

        internal float Height { get; set; }

        public FillFormat Fill
        {
            get { return fill; }
        }

        public LineFormat Line
        {
            get { return line; }
        }

        public TextFrame TextFrame
        {
            get { return textFrame; }
        }

        public ShadowFormat Shadow
        {
            get { return shadow; }
        }

        public ThreeDFormat ThreeD
        {
            get { return threeD; }
        }
    }

    public class ColorFormat
    {
        public int RGB { get; set; }

        public int SchemeColor { get; set; }
    }

    public class FillFormat
    {
        private readonly ColorFormat foreColor = new ColorFormat();
        private readonly ColorFormat backColor = new ColorFormat();

        public ColorFormat ForeColor
        {
            get { return foreColor; }
        }

        public ColorFormat BackColor
        {
            get { return backColor; }
        }

        public MsoTriState Visible { get; set; }

        public float Transparency { get; set; }

        internal MsoGradientStyle GradientStyle { get; private set; }

        internal int GradientVariant { get; private set; }

        public void TwoColorGradient(MsoGradientStyle Style, int Variant)
        {
            if (Variant < 1 || Variant > 4)
            {
                throw new ArgumentOutOfRangeException("Variant");
            }
            GradientStyle = Style;
            GradientVariant = Variant;
        }
    }

    public class LineFormat
    {
        private readonly ColorFormat foreColor = new ColorFormat();

        public ColorFormat ForeColor
        {
            get { return foreColor; }
        }

        public MsoLineDashStyle DashStyle { get; set; }

        public MsoLineStyle Style { get; set; }

        public MsoTriState Visible { get; set; }

        public float Weight { get; set; }
    }

    public class ShadowFormat
    {
        public MsoTriState Visible { get; set; }
    }

    public class ThreeDFormat
    {
        public MsoTriState Visible { get; set; }
    }

    public class TextFrame
    {
        internal string Text = "";
        internal readonly List<Characters> FormattedSpans = new List<Characters>();

        /// <summary>
        /// The characters from the 1-based Start for Length characters; either left out means
        /// from the first / to the end. A Start below 1 counts from the first character.
        /// </summary>
        public Characters Characters(object Start = null, object Length = null)
        {
            int start = Start is int ? Math.Max((int)Start, 1) : 1;
            int length = Length is int ? (int)Length : -1;
            Characters span = new Characters(this, start, length);
            FormattedSpans.Add(span);
            return span;
        }
    }

    public class Characters
    {
        private readonly TextFrame frame;
        private readonly int start;
        private readonly int length;
        private readonly Font font = new Font();

        internal Characters(TextFrame frame, int start, int length)
        {
            this.frame = frame;
            this.start = start;
            this.length = length;
        }

        public Font Font
        {
            get { return font; }
        }

        internal int Count
        {
            get { return Math.Max(0, Math.Min(length < 0 ? int.MaxValue : length, frame.Text.Length - start + 1)); }
        }

        /// <summary>
        /// The text of this span; setting it replaces the span (the whole text when Start and
        /// Length were left out).
        /// </summary>
        public string Text
        {
            get
            {
                int from = Math.Min(start - 1, frame.Text.Length);
                return frame.Text.Substring(from, Math.Min(Count, frame.Text.Length - from));
            }
            set
            {
                int from = Math.Min(start - 1, frame.Text.Length);
                int count = Math.Min(Count, frame.Text.Length - from);
                frame.Text = frame.Text.Substring(0, from) + (value ?? "") + frame.Text.Substring(from + count);
            }
        }
    }
}
