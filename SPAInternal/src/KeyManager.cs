/*
 * Decides whether the program may run by checking a license key kept in spa.dat under the
 * application data folder. Two static key managers read that same file and differ only in the
 * number given to their constructor. A key that either one accepts is allowed, and only the second
 * one decides IsProVersion. When no stored key validates, AllowRun falls back to the entry dialog
 * loop, which writes accepted keys through StoreKey.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.IO;
using SPACommon;

namespace SPAInternal
{
    public class KeyManager
    {
        /// <summary>
        /// The path passed here is computed once, at static initialisation, so later changes to
        /// Globals.AppDataFolder do not reach the arguments these two instances received.
        /// </summary>
        static MCKeyManager keyManager = new MCKeyManager(KeyManager.GetKeyFilename(), 8);
        static MCKeyManager keyManagerPro = new MCKeyManager(KeyManager.GetKeyFilename(), 1);

        public static string GetKeyFilenameOldLocation()
        {
            return Win32Helper.GetLocalPath("spa.dat");
        }

        public static string GetKeyFilename()
        {
            return Globals.AppDataFolder + "\\spa.dat";
        }

        static private bool canOverwriteDemo(string key)
        {
            return keyManager.canOverwriteDemo(key);
        }
        /// <summary>
        /// Returns true when the key file is at the current location, or when the old local copy
        /// was found and copied there. A failed copy shows an error box and returns false, so every
        /// check can also perform this migration.
        /// </summary>
        static private bool licenseFileExists()
        {
            Globals.Log.WriteLogLine(LogType.Info, "In KeyManager::licenseFileExists().");
            string filename;
            bool retVal;

            filename = KeyManager.GetKeyFilename();
            retVal = File.Exists(filename);
            if (!retVal)  // check for old location
            {
                string oldKeyFilename = GetKeyFilenameOldLocation();
                if (File.Exists(oldKeyFilename))
                {
                    try
                    {
                        File.Copy(oldKeyFilename, filename);
                        retVal = true;
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("Could not copy license file to the Application Data folder.  Error: " + e.ToString(), Globals.ApplicationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Replaces the file's contents with the key and a line break. Errors are shown and traced
        /// but not rethrown, so callers cannot tell from here whether the write succeeded.
        /// </summary>
        public static void StoreKey(string key)
        {
            TextWriter tw;
            string filename;
            try
            {
                filename = GetKeyFilename();
                using (tw = new StreamWriter(filename))
                {
                    tw.WriteLine(key);
                    tw.Close();
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("SPA failed to save the license key file\n" + GetKeyFilename() + "\n" + e.Message, "Error");
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
        }

        public static string GetStoredKey()
        {
            return KeyManager.keyManager.GetStoredKey();
        }

        /// <summary>
        /// Reshows the dialog until the user cancels or enters a key that either manager accepts,
        /// and sets the prompt to the standard manager's message after each rejected key. A valid
        /// key is stored and true is returned. The exception is when a key file exists and
        /// canOverwriteDemo rejects the new key: then the user may open the order page and false is
        /// returned.
        /// </summary>
        public static bool GetUserInput()
        {
            Globals.Log.WriteLogLine(LogType.Info, "Calling KeyManager.GetUserInput().");
            EnterLicenseKeyForm f;

            f = new EnterLicenseKeyForm();
            while (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (KeyManager.keyManager.IsKeyValid(f.EnteredKey) || KeyManager.keyManagerPro.IsKeyValid(f.EnteredKey))
                {
                    // canOverwriteDemo consults only the standard manager, even when only the pro
                    // manager accepted the key.
                    if (licenseFileExists() && !canOverwriteDemo(f.EnteredKey))
                    {
                        System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("You already have an evaluation key.\n\nWould you like to purchase a permanent key?", "Belrovel Project Analyzer", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            EnterLicenseKeyForm.OpenOrderURL();
                        }
                        return false;
                    }
                    else
                    {
                        StoreKey(f.EnteredKey);
                        return true;
                    }
                }
                else
                {
                    f.Prompt = KeyManager.keyManager.Message();
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as GetUserInput, but with EnterNewLicenseKeyForm; the order page still opens
        /// through EnterLicenseKeyForm.
        /// </summary>
        public static bool GetNewUserInput()
        {
            Globals.Log.WriteLogLine(LogType.Info, "Calling KeyManager.GetNewUserInput().");
            EnterNewLicenseKeyForm f;

            f = new EnterNewLicenseKeyForm();
            while (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (KeyManager.keyManager.IsKeyValid(f.EnteredKey) || KeyManager.keyManagerPro.IsKeyValid(f.EnteredKey))
                {
                    if (licenseFileExists() && !canOverwriteDemo(f.EnteredKey))
                    {
                        System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("You already have an evaluation key.\n\nWould you like to purchase a permanent key?", "Belrovel Project Analyzer", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            EnterLicenseKeyForm.OpenOrderURL();
                        }
                        return false;
                    }
                    else
                    {
                        StoreKey(f.EnteredKey);
                        return true;
                    }
                }
                else
                {
                    f.Prompt = KeyManager.keyManager.Message();
                }
            }
            return false;
        }

        public static bool AllowRun()
        {
            Globals.Log.WriteLogLine(LogType.Info, "In KeyManager::AllowRun().");
            // The standard key is tried before the pro key, and the dialog appears only when
            // neither validates or no key file can be found.
            if (licenseFileExists() && keyManager.IsKeyValid(keyManager.GetStoredKey()))
            {    return true;    }
            if (licenseFileExists() && keyManagerPro.IsKeyValid(keyManagerPro.GetStoredKey()))
            {    return true;    }
            return GetUserInput();
        }

        public static bool IsProVersion()
        {
            bool isProVersion;
            keyManagerPro.IsKeyValid(keyManagerPro.GetStoredKey());
            isProVersion = false;
            if (licenseFileExists() && keyManagerPro.IsKeyValid(keyManagerPro.GetStoredKey()))
                { isProVersion = true; }
            return isProVersion;
        }

        /// <summary>
        /// Uses the standard manager only; DateTime.MinValue comes back when no key is stored or
        /// the returned text does not parse.
        /// </summary>
        public static DateTime GetKeyExpirationDate()
        {
            DateTime dt = DateTime.MinValue;
            if (!string.IsNullOrEmpty(keyManager.GetStoredKey()))
                DateTime.TryParse(keyManager.GetExpirationDate(keyManager.GetStoredKey()), out dt);
            return dt;
        }
    }
}
