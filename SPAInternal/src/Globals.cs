/*
 * Holds process-wide static settings: file names, application data folder paths, task provider
 * identifiers, a logging switch and one shared log created on first use. IsProVersion asks
 * KeyManager again on every read instead of caching the answer. Log builds its folder under the
 * roaming application data folder when first read, and copies LoggingEnabled into the new log only
 * at that moment. LoggingEnabled must therefore be set before the first read of Log for the log to
 * pick it up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace SPAInternal
{
	public class Globals
	{
		static public string CriteriaLibraryPath = "CriteriaLibrary.xml";

		static public string ApplicationTitle = "Belrovel Project Analyzer";

		/// <summary>
		/// AppDataFolder and FullAppDataFolder come from the same expression, so both hold the same
		/// path unless one of these public fields is reassigned.
		/// </summary>
		static public string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Belrovel Software\" + ApplicationTitle;

		static public string FullAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Belrovel Software\" + ApplicationTitle;

		static public string Organization = "Belrovel Software";

		/// <summary>
		/// Unlike the three identifiers below, this one has no braces, so a plain string comparison
		/// against a braced form would not match.
		/// </summary>
		public static string ProjectTaskProviderId = "E42E8CE9-86BB-4e9a-9241-A5DA8D04CCD7";

		public static string ProjectServerTaskProviderId = "{0C55248B-1F8C-4422-8E7B-9D6D56BEEE7B}";

		public static string SALTaskProviderId = "{250FC497-BD56-42A2-B8A2-55FE7AF04189}";

		public static string PrimaveraTaskProviderId = "{A2B1B1E1-F806-47be-A04E-E12AB8EB4691}";

		public static bool IsProVersion
        {
			get
            {
				return KeyManager.IsProVersion();
            }
        }

		public static List<string> EnabledTaskProviders;

		public static bool LoggingEnabled { get; set; }

		public static string CodeBase
        {
			get
            {
				string path = Assembly.GetExecutingAssembly().CodeBase;
				// 'file:///'
				path = path.Substring(8);
				// Cuts at the last '/', which drops the assembly file name and keeps its folder.
				path = path.Substring(0, path.LastIndexOf('/'));
				path = path.Replace('/', '\\');
				return path;
            }
        }

		static SPLog log = null;
		public static SPLog Log
		{
			get
			{
				if (log == null)
				{
					string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Globals.Organization;
					if (!Directory.Exists(appDataFolder))
					{
						Directory.CreateDirectory(appDataFolder);
					}
					string ProjectAnalyzerAppDataFolder = appDataFolder + @"\" + Globals.ApplicationTitle;
					if (!Directory.Exists(ProjectAnalyzerAppDataFolder))
					{
						Directory.CreateDirectory(ProjectAnalyzerAppDataFolder);
					}
					log = new SPLog(ProjectAnalyzerAppDataFolder, LogType.Verbose);
					// Copied once here, so later changes to Globals.LoggingEnabled do not reach a
					// log that already exists.
					log.LoggingEnabled = Globals.LoggingEnabled;
				}
				return log;
			}
		}
	}
}
