// Stand-in for Microsoft.Office.Interop.Excel: Workbook and Sheets. A workbook keeps its sheets
// in memory; Save, SaveCopyAs and Close(true) write them as plain text (see WorkbookText).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public class _Workbook
    {
        private readonly _Application application;
        private readonly Sheets sheets;
        private string fullName;

        internal _Workbook(_Application application, string name, string fullName)
        {
            this.application = application;
            this.sheets = new Sheets((Workbook)this);
            this.Name = name;
            this.fullName = fullName;
        }

        public _Application Application
        {
            get { return application; }
        }

        public string Name { get; private set; }

        /// <summary>
        /// The path the workbook was opened from or last saved as; the bare name while unsaved.
        /// </summary>
        public string FullName
        {
            get { return fullName ?? Name; }
        }

        public Sheets Sheets
        {
            get { return sheets; }
        }

        public Sheets Worksheets
        {
            get { return sheets; }
        }

        public object ActiveSheet
        {
            get { return sheets.Active; }
        }

        public void Activate()
        {
            application.ActiveWorkbook = (Workbook)this;
        }

        /// <summary>
        /// Saves to the file it came from; a workbook never saved is written as its name in the
        /// current directory, as Excel writes to its default folder.
        /// </summary>
        public void Save()
        {
            string target = fullName ?? System.IO.Path.GetFullPath(Name + ".xls");
            WorkbookText.Write((Workbook)this, target);
            fullName = target;
        }

        public void SaveCopyAs(object Filename = null)
        {
            WorkbookText.Write((Workbook)this, System.IO.Path.GetFullPath((string)Filename));
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                if (Filename is string)
                {
                    fullName = System.IO.Path.GetFullPath((string)Filename);
                }
                Save();
            }
            application.Workbooks.Remove((Workbook)this);
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(_Application application, string name, string fullName)
            : base(application, name, fullName)
        {
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook workbook;
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        internal Worksheet Active { get; set; }

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// A sheet by 1-based position or by name (ignoring case); an unknown name or position
        /// throws, as Excel does.
        /// </summary>
        public object this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    Worksheet found = Items.Find(p => string.Equals(p.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
                    if (found == null)
                    {
                        throw new ArgumentException("No sheet named '" + Index + "'.");
                    }
                    return found;
                }
                int position = Convert.ToInt32(Index);
                if (position < 1 || position > Items.Count)
                {
                    throw new ArgumentOutOfRangeException("Index");
                }
                return Items[position - 1];
            }
        }

        /// <summary>
        /// Adds Count new worksheets before the sheet Before, after the sheet After, or else before
        /// the active sheet; returns the last one added, which becomes active.
        /// </summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int position;
            if (Before is Worksheet)
            {
                position = Items.IndexOf((Worksheet)Before);
            }
            else if (After is Worksheet)
            {
                position = Items.IndexOf((Worksheet)After) + 1;
            }
            else
            {
                position = Active == null ? Items.Count : Items.IndexOf(Active);
            }
            int number = Count is int ? (int)Count : 1;
            Worksheet added = null;
            for (int i = 0; i < number; i++)
            {
                added = AddSheet(NextSheetName(), position + i);
            }
            Active = added;
            return added;
        }

        internal Worksheet AddSheet(string name, int position)
        {
            Worksheet sheet = new Worksheet(workbook, name);
            Items.Insert(Math.Max(0, Math.Min(position, Items.Count)), sheet);
            if (Active == null)
            {
                Active = sheet;
            }
            return sheet;
        }

        internal void Remove(Worksheet sheet)
        {
            if (Items.Count == 1)
            {
                throw new InvalidOperationException("A workbook must contain at least one visible worksheet.");
            }
            int index = Items.IndexOf(sheet);
            Items.Remove(sheet);
            if (Active == sheet)
            {
                Active = Items[Math.Min(index, Items.Count - 1)];
            }
        }

        private string NextSheetName()
        {
            int n = 1;
            while (Items.Exists(p => string.Equals(p.Name, "Sheet" + n, StringComparison.OrdinalIgnoreCase)))
            {
                n++;
            }
            return "Sheet" + n;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Worksheet>(Items).GetEnumerator();
        }
    }
}
