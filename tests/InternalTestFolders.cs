using System;
using System.IO;
using SPAInternal;

namespace Tests
{
    /// <summary>
    /// Points the application data folder at a fresh temporary folder, once per test run, with the
    /// sub-folder the criteria categories are saved in.
    /// </summary>
    static class InternalTestFolders
    {
        static readonly object lockObject = new object();
        static string folder;

        public static void UseTemporaryAppData()
        {
            lock (lockObject)
            {
                if (folder == null)
                {
                    folder = Path.Combine(Path.GetTempPath(), "spa-internal-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(folder);
                    Directory.CreateDirectory(folder + "\\" + Globals.ApplicationTitle);
                }
                Globals.AppDataFolder = folder;
            }
        }
    }
}
