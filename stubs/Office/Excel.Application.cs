// Stand-in for Microsoft.Office.Interop.Excel: _Application, Application, ApplicationClass and
// Workbooks. Excel is a host program; this keeps the workbooks the callers build in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public class _Application
    {
        private readonly Workbooks workbooks;
        private static int nextHwnd = 0x1000;

        public _Application()
        {
            workbooks = new Workbooks(this);
            Hwnd = nextHwnd++;
            WindowState = XlWindowState.xlNormal;
        }

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        /// <summary>
        /// The workbook last added, opened or activated; null when none is open.
        /// </summary>
        public Workbook ActiveWorkbook { get; internal set; }

        public bool Visible { get; set; }

        public XlWindowState WindowState { get; set; }

        public bool ShowWindowsInTaskbar { get; set; }

        public int Hwnd { get; private set; }

        /// <summary>
        /// The range last copied, used by Range.PasteSpecial.
        /// </summary>
        internal Range ClipboardRange { get; set; }
    }

    public class Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks : IEnumerable
    {
        private readonly _Application application;
        internal readonly List<Workbook> Items = new List<Workbook>();
        private int bookCount = 0;

        internal Workbooks(_Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// Adds a new workbook holding Sheet1 to Sheet3, as Excel does, and makes it active.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            bookCount++;
            Workbook workbook = new Workbook(application, "Book" + bookCount, null);
            for (int i = 1; i <= 3; i++)
            {
                workbook.Sheets.AddSheet("Sheet" + i, workbook.Sheets.Count);
            }
            Register(workbook);
            return workbook;
        }

        /// <summary>
        /// Opens a workbook file written by Workbook.Save/SaveCopyAs (plain text). Any other
        /// file opens as a workbook with one empty sheet named Sheet1.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            string fullName = Path.GetFullPath(Filename);
            if (!File.Exists(fullName))
            {
                throw new FileNotFoundException("'" + Filename + "' could not be found.", Filename);
            }
            Workbook workbook = new Workbook(application, Path.GetFileName(fullName), fullName);
            WorkbookText.Read(workbook, fullName);
            Register(workbook);
            return workbook;
        }

        private void Register(Workbook workbook)
        {
            Items.Add(workbook);
            application.ActiveWorkbook = workbook;
        }

        internal void Remove(Workbook workbook)
        {
            Items.Remove(workbook);
            if (application.ActiveWorkbook == workbook)
            {
                application.ActiveWorkbook = Items.Count > 0 ? Items[Items.Count - 1] : null;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Workbook>(Items).GetEnumerator();
        }
    }
}
