using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SPAInternal
{
    /// <summary>
    /// Program folders and the two window calls the Office helpers need.
    /// </summary>
    public class Win32Helper
    {
        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindowNative(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetForegroundWindowNative(IntPtr hWnd);

        /// <summary>
        /// Handle of the first top-level window with this class and title (null matches any), or 0.
        /// </summary>
        public static int FindWindow(string className, string windowName)
        {
            try
            {
                return FindWindowNative(className, windowName).ToInt32();
            }
            catch (EntryPointNotFoundException)
            {
                // No user32 on this system (no Windows desktop): no window is found.
                return 0;
            }
            catch (DllNotFoundException)
            {
                return 0;
            }
        }

        /// <summary>
        /// False where the system has no user32 (no Windows desktop): there is no window to raise.
        /// </summary>
        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            try
            {
                return SetForegroundWindowNative(hWnd);
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// The folder the program runs from; plugins live in its Plugins sub-folder, so this is
        /// the same for the program and every plugin.
        /// </summary>
        public static string GetSPALocation()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// A file or folder given relative to the program folder.
        /// </summary>
        public static string GetLocalPath(string relativePath)
        {
            return Path.Combine(GetSPALocation(), relativePath);
        }

        public static string GetSPATemplateLocation()
        {
            return Path.Combine(GetSPALocation(), "Templates");
        }

        /// <summary>
        /// The folder the file renderers write to by default, under the user's documents; it is
        /// created when missing.
        /// </summary>
        public static string GetSPADocumentOutputLocation()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Globals.ApplicationTitle);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }
    }
}
