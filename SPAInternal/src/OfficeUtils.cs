using System;
using System.Runtime.InteropServices;
using MSP = Microsoft.Office.Interop.MSProject;
using Microsoft.Win32;
using WORD = Microsoft.Office.Interop.Word;
using PP = Microsoft.Office.Interop.PowerPoint;
using MSExcel = Microsoft.Office.Interop.Excel;
using MSProject = Microsoft.Office.Interop.MSProject;

namespace SPAInternal
{
    /// <summary>
    /// Static helpers for finding installed office applications and bringing their windows to the
    /// front through COM interop.
    /// </summary>
    public class OfficeUtils
    {
        /// <summary>
        /// This method checks the registry for the existence of MS Word.
        /// </summary>
        /// <returns>True/False depending on whether MS Word can be found</returns>
        public static bool IsWordInstalled()
        {
            bool returnvalue = false;

            // Presence is judged only by the ProgID key under HKLM classes; the application itself
            // is never started.
            using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\Word.Application"))
            {
                if (reg != null)
                {
                    returnvalue = true;
                    // Explicit Close is redundant with the using block but harmless, since
                    // disposing an already closed key does nothing.
                    reg.Close();
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// This method checks the registry for the existence of MS PowerPoint.
        /// </summary>
        /// <returns>True/False depending on whether MS PowerPoint can be found</returns>
        public static bool IsPowerPointInstalled()
        {
            bool returnvalue = false;

            using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\PowerPoint.Application"))
            {
                if (reg != null)
                {
                    returnvalue = true;
                    reg.Close();
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// This method checks the registry to return the version number of MS PowerPoint.
        /// </summary>
        /// <returns>version number or 0 if MS PowerPoint is not installed.</returns>
        public static int GetPowerPointVersion()
        {
            string version = "";

            using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\PowerPoint.Application\CurVer"))
            {
                if (reg != null)
                {
                    // The default value of CurVer holds a versioned ProgID, for example
                    // "PowerPoint.Application.16", which becomes 16 after the prefix is stripped.
                    version = reg.GetValue(null).ToString();
                    reg.Close();
                    // A value without the expected prefix is parsed as it stands, so only a bare
                    // number still yields a version.
                    if (version.StartsWith("PowerPoint.Application."))
                    {
                        version = version.Substring("PowerPoint.Application.".Length);
                    }

                    int value = 0;
                    if (int.TryParse(version, out value))
                    {
                        return value;
                    }
                }
            }

            // Also reached when the key exists but its trailing text is not an integer.
            return 0;
        }

        /// <summary>
        /// This method checks the registry for the existence of MS Excel.
        /// </summary>
        /// <returns>True/False depending on whether MS Excel can be found</returns>
        public static bool IsExcelInstalled()
        {
            bool returnvalue = false;

            using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\Excel.Application"))
            {
                if (reg != null)
                {
                    returnvalue = true;
                    reg.Close();
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// Returns true iff the fieldname is empty or one of the enterprise text fields: Text1 - Text30
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static bool isValidTextField(string fieldName)
        {
            bool valid = false;

            // A null name is always rejected, while an empty name counts as valid.
            if (fieldName != null)
            {
                if (fieldName.Equals(String.Empty))
                {
                    valid = true;
                }
                else
                {
                    int value;

                    // "Text7" and "Text30" pass; "Text0", "Text31" and "Text" fail. TryParse also
                    // accepts forms such as "Text+5" or "Text 5".
                    if (fieldName.StartsWith("Text") && fieldName.Length >= 5 && // must be "Text##" format
                        int.TryParse(fieldName.Substring(4), out value) &&
                        value >= 1 && value <= 30) // must be in range 1-30
                    {
                        valid = true;
                    }
                }
            }

            return valid;
        }


        /// <summary>
        /// Get a powerpoint instance, even if the application was created remotely
        /// </summary>
        /// <returns></returns>
        public static PP.Application GetPowerPointInstance()
        {
            PP.Application pptInstance = null;
            try
            {
                // Reuses a running PowerPoint registered in the running object table so an already
                // open instance is shared.
                pptInstance = Marshal.GetActiveObject("PowerPoint.Application") as PP.Application;
            }
            catch (Exception)
            {
                //do nothing here.  It just means that there is no active powerpoint instance to connect to;
            }

            if (null == pptInstance)
            {
                
                try
                {
                    // Falls back to starting a new instance only when none could be attached.
                    pptInstance = new PP.ApplicationClass();
                }
                catch(Exception )
                {
                    //do nothing here, it means that there is no powerpoint instance running AND we cannot create one either.
                }
            }

            // Null means PowerPoint could neither be attached nor started, so callers must check
            // for null.
            return pptInstance;
        }

        /// <summary>
        /// Get an Excel instance: the running one when there is one, else a new one; null when
        /// neither is possible.
        /// </summary>
        public static MSExcel.Application GetExcelInstance()
        {
            return GetInstance<MSExcel.Application>("Excel.Application", () => new MSExcel.ApplicationClass());
        }

        /// <summary>
        /// Get a Word instance: the running one when there is one, else a new one; null when
        /// neither is possible.
        /// </summary>
        public static WORD.Application GetWordInstance()
        {
            return GetInstance<WORD.Application>("Word.Application", () => new WORD.ApplicationClass());
        }

        private static T GetInstance<T>(string progId, Func<T> create) where T : class
        {
            T instance = null;
            try
            {
                instance = Marshal.GetActiveObject(progId) as T;
            }
            catch (Exception)
            {
                // No running instance to attach to.
            }

            if (null == instance)
            {
                try
                {
                    instance = create();
                }
                catch (Exception)
                {
                    // None running and none can be started: callers check for null.
                }
            }
            return instance;
        }

        public static void ForceExcelToForeground(MSExcel._Application app)
        {
            if (app != null)
            {
                //if excel is minimized, restore it to original size.
                if (app.WindowState == MSExcel.XlWindowState.xlMinimized)
                {
                    // Restoring before maximizing brings a minimized window back first.
                    app.WindowState = MSExcel.XlWindowState.xlNormal;
                }
                //show the window - some older versions of excel rely on this, and shouldn't hurt newer versions.
                app.WindowState = MSExcel.XlWindowState.xlMaximized;

                //set it visible
                app.ShowWindowsInTaskbar = true;
                app.Visible = true;
                // Hwnd is the Excel main window handle, wrapped as a pointer for the Win32 call.
                IntPtr windowHandle = new IntPtr(app.Hwnd);
                Win32Helper.SetForegroundWindow(windowHandle);
            }
        }

        public static void ForceProjectToForeground(MSP.Application app)
        {
            if (app != null)
            {
                //maximize it if it is minimized.
                if (app.WindowState == MSP.PjWindowState.pjMinimized)
                {
                    // Unlike Excel, a minimized Project window is maximized directly rather than
                    // restored.
                    app.WindowState = MSP.PjWindowState.pjMaximized;
                }

                //get the window handle of the project application window.
                //the window class name is specific to MS Project 2007 application window but shouldnt hurt to try it 
                //for all project applications.
                int windowHandle = Win32Helper.FindWindow("JWinproj-WhimperMainClass", null);
                // FindWindow returns zero when no window of that class exists, and the focus step
                // is then skipped.
                if (windowHandle > 0)
                {
                    IntPtr hwnd = new IntPtr(windowHandle);
                    Win32Helper.SetForegroundWindow(hwnd);
                }
            }
        }

        public static void ForceWordToForeground(WORD._Application app)
        {
            //get the window handle of the word application window.
            //the window class name is specific to MS Word 2007 application window but shouldnt hurt to try it 
            //for all word applications.
            int windowHandle = Win32Helper.FindWindow("OpusApp", null);
            // The app argument is only dereferenced after a window is found, so a null app with no
            // Word window does not throw.
            if (windowHandle > 0)
            {
                // Only the first window of this class is focused, which may belong to a different
                // Word instance than app.
                if (app.WindowState == WORD.WdWindowState.wdWindowStateMinimize)
                {
                    app.WindowState = WORD.WdWindowState.wdWindowStateNormal;
                }

                IntPtr hwnd = new IntPtr(windowHandle);
                Win32Helper.SetForegroundWindow(hwnd);
            }
        }
    }
}
