using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using MSP = Microsoft.Office.Interop.MSProject;
using System.Threading;
using System.Linq;
using System.IO;

namespace pculib {
    public class PCUtil {
        //return values (integers) of general comparison functions.
        public const int RET_ERROR = -1;
        public const int RET_MATCH = 0;
        public const int RET_MISMATCH = 1;

        /*
        * Return values (integers) for the 'checkForPIAinGAC' function.
        * Although the Microsoft Project PIA is critical for a successful operation
        * of the Integration Packages to MS Project, it is implicitly brought to
        * the GAC by existing MS Project Standard or Professional installations,
        * so the mere existence of the PIA file does not mean that the user has
        * a full-fledged MS Project 2003 Standard or Pro. Because of that, both
        * return status and found version are required by the callers.
        */
        public const int PIA_PROJECT_NOT_FOUND = -1;
        public const int PIA_PROJECT_VERSION_11 = 11;
        public const int PIA_PROJECT_VERSION_12 = 12;
        public const int PIA_PROJECT_VERSION_14 = 14;
        public const int PIA_PROJECT_OTHER_VERSION = 1;

        private string version = "1.0";
        private string latestExceptionType = "";
        private string latestException = "";
        private MSP.Application app; // MS Project Application object
        private string project_other_version = "";

        /// <summary>
        /// string. Records the exception type that was hit (if any).
        /// </summary>
        public string LatestExceptionType {
            get {
                return latestExceptionType;
            }

            set {
                latestExceptionType = value;
            }
        }

        /// <summary>
        /// string. Records the full exception (if any).
        /// </summary>
        public string LatestException {
            get {
                return latestException;
            }

            set {
                latestException = value;
            }
        }

        /// <summary>
        /// string.
        /// </summary>
        public string Version {
            get {
                return version;
            }
        }
        /// <summary>
        /// Launches Microsoft Project via the .NET framework for COM Interoperability.
        /// </summary>
        /// <returns> Microsoft.Office.Interop.MSProject.Application.</returns>
        public MSP.Application launchProjectViaNew() {
            app = new MSP.ApplicationClass();

            return app;
        }

        /// <summary>
        /// Launches Microsoft Project via System.Diagnostics.Process.
        /// </summary>
        /// <returns> Microsoft.Office.Interop.MSProject.Application</returns>
        public MSP.Application launchProjectViaProcess() {
            Process p = Process.Start("winproj.exe");
            // The return value is ignored, so the loop below runs whether or not the process
            // became idle within 10 seconds.
            p.WaitForInputIdle(10000);          // wait for the 'idle' CPU process
            int time = 0;
            // Up to five attempts two seconds apart, after the 10 second input-idle wait; if none
            // succeeds the method returns whatever app already held, which may be null.
            while (time < 5) // 10sec
            {
                try {
                    // GetActiveObject throws until the started process has registered its object
                    // in the Running Object Table, so each failure is swallowed and retried.
                    app = (MSP.Application)Marshal.GetActiveObject("MSProject.Application");
                    break;
                }
                catch (Exception) { }
                Thread.Sleep(2000);
                time++;
            }
            return app;
        }

        /// <summary>
        ///  Create a backton instance that will launch the app if the app is not running
        /// </summary>
        /// <returns></returns>
        public static MSP.Application EnsureValidInstance() {
            // A fresh PCUtil is used, so the Application reference it stores is not shared with
            // any other instance.
            var pcu = new PCUtil();
            return pcu.LaunchProject();
        }

        /// <summary>
        /// Launches MS Project in case it has not been launched.
        /// </summary>
        /// <returns>Microsoft.Office.Interop.MSProject.Application.</returns>
        public MSP.Application LaunchProject() {
            MSP.Application _app = null;
            Boolean bRun = false;

            Exception e;

            try {
                _app = (MSP.Application)Marshal.GetActiveObject("MSProject.Application");
                bRun = true;
            }
            catch (Exception ex) {
                e = ex;
            }

            // Reading Caption makes a real call into the object; a stale reference from
            // GetActiveObject throws here, and bRun is cleared so a new process is started.
            try {
                if (_app != null) {
                    string caption = _app.Caption;
                    bRun = true;
                }
            }
            catch (Exception ex) {
                e = ex;
                bRun = false;
            }

            // A new process is started only when no usable running instance was found.
            if (_app == null || !bRun) {
                _app = launchProjectViaProcess();
            }
            return _app;
        }

        /// <summary>
        /// Applies the SPA Command Line Safe registry patch.
        /// While applying the SPA Command Line Safe patch is handled by the PCU NuGet packages,
        /// which post them as soon as PCU detects an MS project instance,
        /// it can be needed as a standalone API in case e.g. a project instance has been detected via
        /// a different way and needs to be "fixed" before a SPA communication session begins.
        /// </summary>
        public void applySPACommandLineSafePatch() {
            string registrySubTreeAsString = "Software\\Microsoft\\Office\\MS Project\\Addins\\SPALoader.Connect";
            // CreateSubKey opens the key or creates it, so this works even when the add-in was
            // never registered for the current user.
            RegistryKey RKey = Registry.CurrentUser.CreateSubKey(registrySubTreeAsString);
            if (RKey != null) {
                // Stored as a DWORD of 0; existing values of the same name are overwritten.
                RKey.SetValue("CommandLineSafe", 0);
            }
        }

        /// <summary>
        /// Any result other than 0, including RET_ERROR from a registry failure, counts as not
        /// found, so an error in all checks yields RET_MISMATCH.
        /// </summary>
        public Int32 checkForAtLeastProj2003() {
            if (checkForProj2003() == RET_MATCH) {
                return RET_MATCH;
            }
            if (checkForProj2007() == RET_MATCH) {
                return RET_MATCH;
            }
            if (checkForProj2010() == RET_MATCH) {
                return RET_MATCH;
            }
            return RET_MISMATCH;
        }

        /// <summary>
        /// Scans the machine-wide uninstall entries for an exact DisplayName match; returns
        /// RET_MATCH on the first hit, RET_ERROR if the registry cannot be read, otherwise
        /// RET_MISMATCH.
        /// </summary>
        public Int32 checkForProj2003() {
            try {
                RegistryKey masterKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall");
                String[] subKeyNames = masterKey.GetSubKeyNames();
                foreach (String subKey in subKeyNames) {
                    RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Software\\"
                        + "Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + subKey);
                    Object displayName = registryKey.GetValue("DisplayName");
                    // Many uninstall entries carry no DisplayName; they are skipped rather than
                    // treated as errors.
                    if (displayName == null) {
                        continue;
                    }

                    string displayNameAsString = displayName.ToString();
                    if (displayNameAsString == "Microsoft Office Project Standard 2003" ||
                    displayNameAsString == "Microsoft Office Project Professional 2003") {
                        return RET_MATCH;
                    }
                }
            }
            catch (Exception) {
                return RET_ERROR;
            }
            return RET_MISMATCH;
        }

        public Int32 checkForProj2007() {
            try {
                RegistryKey masterKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall");
                String[] subKeyNames = masterKey.GetSubKeyNames();
                foreach (String subKey in subKeyNames) {
                    RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Software\\"
                            + "Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + subKey);
                    Object displayName = registryKey.GetValue("DisplayName");
                    if (displayName == null) {
                        continue;
                    }
                    string displayNameAsString = displayName.ToString();
                    if (displayNameAsString == "Microsoft Office Project Standard 2007" ||
                    displayNameAsString == "Microsoft Office Project Professional 2007") {
                        return RET_MATCH;
                    }
                }
            }
            catch {
                return RET_ERROR;
            }
            return RET_MISMATCH;
        }

        public Int32 checkForProj2010() {
            try {
                RegistryKey masterKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall");
                // Subkeys are sorted by name here, only changing the order of the Debug output;
                // the result is the same for any order.
                List<String> subKeyNames = masterKey.GetSubKeyNames().OrderBy(p => p).ToList();
                foreach (String subKey in subKeyNames) {
                    RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Software\\"
                            + "Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + subKey);
                    Object displayName = registryKey.GetValue("DisplayName");
                    if (displayName == null) {
                        Debug.WriteLine(subKey + " is null");
                        continue;
                    }
                    string displayNameAsString = displayName.ToString();
                    if (displayNameAsString == "Microsoft Office Project Standard 2010" ||
                    displayNameAsString == "Microsoft Office Project Professional 2010") {
                        return RET_MATCH;
                    }
                    Debug.WriteLine("Processed subkey: " + registryKey.ToString());
                }
            }
            catch {
                return RET_ERROR;
            }
            return RET_MISMATCH;
        }


        public FileVersionInfo GetProjectVersionInfo(MSP.Application app) {
            FileVersionInfo versionInfo = null;
            try {
                // With no instance passed in, one is found or started, so this call can launch the
                // application as a side effect.
                if (app == null) {
                    app = LaunchProject();
                }
                // The file version is read from the executable in the running application's
                // install folder.
                String projectPath = Path.Combine(app.Path, "winproj.exe");
                versionInfo = FileVersionInfo.GetVersionInfo(projectPath);
            }
            catch (Exception ex) {
                // Only the message is kept; the method then returns null.
                LatestException = ex.Message;
            }
            return versionInfo;
        }

        public Int32 checkForPIAinGAC() {
            String searchItem = "";
            // Only the first value name starting with the interop assembly name is used; the
            // others are ignored.
            RegistryKey parent = Registry.ClassesRoot.OpenSubKey("Installer\\Assemblies\\Global");
            String[] names = parent.GetValueNames();
            foreach (String s in names) {
                if (s.StartsWith("Microsoft.Office.Interop.MSProject")) {
                    searchItem = s;
                    break;
                }
            }
            if (searchItem == "") {
                return PIA_PROJECT_NOT_FOUND;
            }

            String[] arrStrings = searchItem.Split(',');
            string part1 = arrStrings[0];
            string part2 = arrStrings[1];
            // Guards against longer assembly names that share the same prefix.
            if (part1 != "Microsoft.Office.Interop.MSProject") {
                return PIA_PROJECT_NOT_FOUND;
            }
            string[] versionArray = part2.Split('"');
            if (versionArray[1].StartsWith("11.")) {
                return PIA_PROJECT_VERSION_11;
            }
            else if (versionArray[1].StartsWith("12.")) {
                return PIA_PROJECT_VERSION_12;
            }
            else if (versionArray[1].StartsWith("14.")) {
                return PIA_PROJECT_VERSION_14;
            }
            else {
                // Unrecognised versions are kept so callers can read them through
                // Project_other_version after a PIA_PROJECT_OTHER_VERSION result.
                project_other_version = versionArray[1];
                return PIA_PROJECT_OTHER_VERSION;
            }
        }

        /// <summary>
        /// For MS Project 2003, checks for the state of the registry entries for installed add-ins
        /// </summary>
        public String checkAddins()
        {
            String result = "";
            RegistryKey rkey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office\\MS Project\\Addins");
            String[] subkeys = rkey.GetSubKeyNames();
            foreach (String key in subkeys)
            {
                // Each add-in's report starts with a blank line, so the result begins with a line
                // break whenever any add-in exists, and is empty when none are registered.
                result += "\r\n";
                String fullname = "Software\\Microsoft\\Office\\MS Project\\Addins\\" + key;

                // Print the friendly name.
                RegistryKey rkFriendly = Registry.CurrentUser.OpenSubKey(fullname);
                String friendly = Convert.ToString(rkFriendly.GetValue("FriendlyName"));
                result += "Found Addin: " + friendly + "\r\n";

                // Is there a CommandLineSafe entry?
                Object CommandLineSafe = rkFriendly.GetValue("CommandLineSafe");
                // A missing value is reported, but a value of 0 is not.
                if (CommandLineSafe == null)
                {
                    result += "The Addin is not properly registered because it is missing the CommandLineSafe entry!\r\n";
                }

                // Open the CLSID key.
                RegistryKey rkCLSID = Registry.ClassesRoot.OpenSubKey(key + "\\CLSID");
                if (rkCLSID != null)
                {
                    String sKey = Convert.ToString(rkCLSID.GetValue(""));

                    // Print Assembly.
                    RegistryKey rkInstall = Registry.ClassesRoot.OpenSubKey("CLSID\\" + sKey + "\\InprocServer32");
                    // For managed add-ins the default value of InprocServer32 is often the runtime
                    // host DLL rather than the add-in assembly itself.
                    String assembly = Convert.ToString(rkInstall.GetValue(""));
                    result += "Location: " + assembly + "\r\n";
                    if (!File.Exists(assembly))
                    {
                        result += "The Addin was not found on the disk and should be uninstalled!\r\n";
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// string.
        /// </summary>
        public String Project_other_version
        {
            get
            {
                return project_other_version;
            }
        }
    }
}
