// Stand-in for Microsoft.Office.Interop.PowerPoint: Application, ApplicationClass,
// Presentations, Presentation, PageSetup, Slides, Slide and the Pp* enumerations. PowerPoint is a
// host program; this keeps the slides the callers build in memory and saves them as plain text
// (see PresentationText).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpWindowState
    {
        ppWindowNormal = 1,
        ppWindowMinimized = 2,
        ppWindowMaximized = 3
    }

    public enum PpSlideLayout
    {
        ppLayoutBlank = 12
    }

    public enum PpSaveAsFileType
    {
        ppSaveAsDefault = 11
    }

    public enum PpBorderType
    {
        ppBorderTop = 1,
        ppBorderLeft = 2,
        ppBorderBottom = 3,
        ppBorderRight = 4
    }

    public class Application
    {
        private readonly Presentations presentations;

        public Application()
        {
            presentations = new Presentations(this);
            WindowState = PpWindowState.ppWindowNormal;
        }

        public Presentations Presentations
        {
            get { return presentations; }
        }

        public MsoTriState Visible { get; set; }

        public PpWindowState WindowState { get; set; }

        /// <summary>
        /// The version number as PowerPoint 2007 gives it.
        /// </summary>
        public string Version
        {
            get { return "12.0"; }
        }

        /// <summary>
        /// Text last copied from a text range, for TextRange.Paste and Shapes.Paste.
        /// </summary>
        internal TextRange Clipboard { get; set; }
    }

    public class ApplicationClass : Application
    {
    }

    public class Presentations : IEnumerable
    {
        private readonly Application application;
        internal readonly List<Presentation> Items = new List<Presentation>();
        private int count = 0;

        internal Presentations(Application application)
        {
            this.application = application;
        }

        public Presentation Add(MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            count++;
            Presentation presentation = new Presentation(application, "Presentation" + count, null);
            Items.Add(presentation);
            return presentation;
        }

        /// <summary>
        /// Opens a presentation saved in this stand-in's plain text form (any other file opens
        /// with no slides). Untitled opens it as a copy with no file name.
        /// </summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse,
            MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            string path = Path.GetFullPath(FileName);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("PowerPoint could not open the file.", FileName);
            }
            bool untitled = Untitled == MsoTriState.msoTrue || Untitled == MsoTriState.msoCTrue;
            count++;
            Presentation presentation = new Presentation(application, untitled ? "Presentation" + count : Path.GetFileName(path), untitled ? null : path);
            PresentationText.Read(presentation, path);
            Items.Add(presentation);
            return presentation;
        }

        internal void Remove(Presentation presentation)
        {
            Items.Remove(presentation);
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Presentation>(Items).GetEnumerator();
        }
    }

    public class Presentation
    {
        private readonly Application application;
        private readonly Slides slides;
        private readonly PageSetup pageSetup = new PageSetup();
        private string fullName;

        internal Presentation(Application application, string name, string fullName)
        {
            this.application = application;
            this.Name = name;
            this.fullName = fullName;
            slides = new Slides(this);
        }

        internal Application Application
        {
            get { return application; }
        }

        internal string Name { get; private set; }

        public Slides Slides
        {
            get { return slides; }
        }

        public PageSetup PageSetup
        {
            get { return pageSetup; }
        }

        public void SaveAs(string FileName, PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed)
        {
            string path = Path.GetFullPath(FileName);
            PresentationText.Write(this, path);
            fullName = path;
            Name = Path.GetFileName(path);
        }

        public void Save()
        {
            string path = fullName ?? Path.GetFullPath(Name + ".ppt");
            PresentationText.Write(this, path);
            fullName = path;
        }

        public void Close()
        {
            application.Presentations.Remove(this);
        }

        public DocumentWindow NewWindow()
        {
            return new DocumentWindow(this);
        }
    }

    public class DocumentWindow
    {
        internal DocumentWindow(Presentation presentation)
        {
        }
    }

    /// <summary>
    /// The slide size in points; PowerPoint's default 4:3 slide is 720 by 540.
    /// </summary>
    public class PageSetup
    {
        public PageSetup()
        {
            SlideWidth = 720;
            SlideHeight = 540;
        }

        internal float SlideWidth { get; set; }

        public float SlideHeight { get; set; }
    }

    public class Slides : IEnumerable
    {
        private readonly Presentation presentation;
        internal readonly List<Slide> Items = new List<Slide>();

        internal Slides(Presentation presentation)
        {
            this.presentation = presentation;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// Inserts a slide at the 1-based Index (at most one past the last slide).
        /// </summary>
        public Slide Add(int Index, PpSlideLayout Layout)
        {
            if (Index < 1 || Index > Items.Count + 1)
            {
                throw new ArgumentOutOfRangeException("Index", "Slide index out of range.");
            }
            Slide slide = new Slide(presentation, Layout);
            Items.Insert(Index - 1, slide);
            return slide;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Slide>(Items).GetEnumerator();
        }
    }

    public class Slide
    {
        private readonly Presentation presentation;
        private readonly Shapes shapes;
        private readonly ShapeRange background;

        internal Slide(Presentation presentation, PpSlideLayout layout)
        {
            this.presentation = presentation;
            Layout = layout;
            shapes = new Shapes(this);
            background = new ShapeRange(new List<Shape> { new Shape(this, "Background", 0, 0, presentation.PageSetup.SlideWidth, presentation.PageSetup.SlideHeight, false) });
        }

        internal Presentation Parent
        {
            get { return presentation; }
        }

        internal PpSlideLayout Layout { get; private set; }

        public Shapes Shapes
        {
            get { return shapes; }
        }

        public ShapeRange Background
        {
            get { return background; }
        }

        public int SlideIndex
        {
            get { return presentation.Slides.Items.IndexOf(this) + 1; }
        }
    }
}
