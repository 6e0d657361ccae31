using System;
using Microsoft.Office.Interop.Excel;

namespace SPAInternal
{
    /// <summary>
    /// Workbook calls that report a failure through LastError instead of throwing. LastError is
    /// shared and is cleared at the start of every call.
    /// </summary>
    public class ExcelUtils
    {
        public static string LastError { get; set; }

        /// <summary>
        /// Opens the file in the given Excel; null when Excel refuses it.
        /// </summary>
        public static Workbook TryOpenWorkbook(_Application app, string fileName)
        {
            LastError = "";
            try
            {
                return app.Workbooks.Open(fileName);
            }
            catch (Exception e)
            {
                LastError = "Unable to open workbook " + fileName + ": " + e.Message;
                return null;
            }
        }

        public static bool TrySaveCopyAs(Workbook workbook, string fileName)
        {
            LastError = "";
            try
            {
                workbook.SaveCopyAs(fileName);
                return true;
            }
            catch (Exception e)
            {
                LastError = "Unable to save workbook as " + fileName + ": " + e.Message;
                return false;
            }
        }

        public static bool TryCloseWorkbook(Workbook workbook, bool saveChanges)
        {
            LastError = "";
            try
            {
                workbook.Close(saveChanges);
                return true;
            }
            catch (Exception e)
            {
                LastError = "Unable to close workbook: " + e.Message;
                return false;
            }
        }
    }
}
