/*
 * Scans the Plugins folder beside the running assembly for DLLs. It loads each one and reflects
 * over its types to find concrete classes that implement given interfaces. One method returns the
 * matches paired with their assembly names, and the other creates instances of them. Both reset
 * LastError at the start. A file that fails is logged under the user's application data folder and
 * skipped, so the scan continues with the next file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.IO;

namespace PluginManager
{
    public class PluginLoader
    {
        /// <summary>
        /// Log folder under the roaming application data path. Both scan methods create it on
        /// demand before writing PluginLoader.log.
        /// </summary>
        private string appDataFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) +
                                        @"\Belrovel Software\Belrovel Project Analyzer";

        private string lastError;
        /// <summary>
        /// Empty after a scan unless some file hit the general catch. It holds only the most recent
        /// such failure, since each one overwrites it.
        /// </summary>
        public string LastError
        {
            get { return lastError; }
            set { lastError = value; }
        }

        private string GetPluginLocation()
        {
            var CodeBase = Assembly.GetExecutingAssembly().CodeBase;
            CodeBase = CodeBase.Substring(8);
            return CodeBase.Substring(0, CodeBase.LastIndexOf('/')).Replace('/', '\\') + @"\" + "Plugins";
        }

        /// <summary>
        /// Returns one entry per concrete type that has an interface with Interface's full name,
        /// without instantiating anything. Matching compares the name string rather than the Type
        /// object.
        /// </summary>
        public List<PluginAssemblyType> GetPluginAssemblyTypeList<T>(Type Interface)
        {
            var Assemblies = new List<string>();
            var _PluginAssemblyTypes = new List<PluginAssemblyType>();
            var PluginPath = GetPluginLocation();

            if (!Directory.Exists(appDataFolder))
            {
                Directory.CreateDirectory(appDataFolder);
            }
            string LogfilePath = Path.Combine(appDataFolder, "PluginLoader.log");

            lastError = "";
            // A missing Plugins folder makes GetFiles throw here, outside the per-file try, so the
            // exception reaches the caller.
            Assemblies.AddRange(Directory.GetFiles(PluginPath, "*.dll"));

            foreach (string PluginFile in Assemblies)
            {
                try
                {
                    AssemblyName AsmInfo = AssemblyName.GetAssemblyName(PluginFile);
                    Assembly asm = Assembly.Load(AsmInfo);

                    // GetTypes throws if any type fails to load, which discards every match from
                    // that assembly, not just the broken types.
                    Type[] types = asm.GetTypes();
                    List<Type> typeList = types.Where(p => p.GetInterface(Interface.FullName) != null && !p.IsAbstract).ToList();
                    _PluginAssemblyTypes.AddRange(typeList.Select(t => new PluginAssemblyType { FullAssembly = asm.FullName, PluginType = t }));
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // Logs the summary plus each loader exception's message. Unlike the general
                    // catch below, it leaves LastError unchanged.
                    var result = new StringBuilder();
                    result.AppendLine("Message:");
                    result.AppendLine(ex.Message);
                    result.AppendLine("Loader Exceptions:");
                    for (int i = 0; i < ex.LoaderExceptions.Length; i++)
                    {
                        result.AppendLine(ex.LoaderExceptions[i].Message);
                    }
                    File.AppendAllText(LogfilePath, result.ToString());
                }
                catch (System.BadImageFormatException ex)
                {
                    // Raised when a file in the folder is not a managed assembly. Only the log
                    // records it.
                    var Message = ex.Message;
                    File.AppendAllText(LogfilePath, ex.StackTrace);
                    File.AppendAllText(LogfilePath, ex.Message);
                }
                catch (Exception ex)
                {
                    var result = new StringBuilder();
                    result.AppendLine("Message:");
                    result.AppendLine(ex.Message);
                    if (ex.StackTrace != null) result.AppendLine(ex.StackTrace);
                    if (ex.InnerException != null)
                    {
                        result.AppendLine(ex.InnerException.Message);
                        if (ex.InnerException.StackTrace != null) result.AppendLine(ex.InnerException.StackTrace);
                    }
                    lastError = result.ToString();
                    File.AppendAllText(LogfilePath, lastError);
                }
            }
            return _PluginAssemblyTypes;
        }

        /// <summary>
        /// Creates each concrete type that implements any of the given interfaces through its
        /// parameterless constructor and returns the objects untyped. A type matching two listed
        /// interfaces is created and added twice, as separate instances.
        /// </summary>
        public List<object> GetPluginLists(List<Type> Interfaces)
        {
            var Assemblies = new List<string>();
            var PluginList = new List<object>();

            var PluginPath = GetPluginLocation();
            // The file list is taken before the log folder is ensured. A missing Plugins folder
            // throws to the caller, as in the other method.
            Assemblies.AddRange(Directory.GetFiles(PluginPath, "*.dll"));
            if (!Directory.Exists(appDataFolder))
            {
                Directory.CreateDirectory(appDataFolder);
            }
            string LogfilePath = Path.Combine(appDataFolder, "PluginLoader.log");

            lastError = "";

            foreach (string PluginFile in Assemblies)
            {
                try
                {
                    AssemblyName AsmInfo = AssemblyName.GetAssemblyName(PluginFile);
                    Assembly asm = Assembly.Load(AsmInfo);

                    Type[] types = asm.GetTypes();

                    foreach (Type type in types)
                    {
                        if (type.IsAbstract == false)
                        {
                            foreach (Type valType in Interfaces)
                            {
                                if (type.GetInterface(valType.FullName) != null)
                                {
                                    // Logs the matched interface's name, not the concrete type's.
                                    File.AppendAllText(LogfilePath, @"Found type " + valType.FullName + Environment.NewLine);
                                    // If construction fails, the general catch logs it and skips
                                    // the remaining types of this assembly. Instances already
                                    // added stay in the list.
                                    var plugin = Activator.CreateInstance(type);
                                    PluginList.Add(plugin);
                                }
                            }
                        }
                    }
                }
                catch (ReflectionTypeLoadException ex)
                {
                    var result = new StringBuilder();
                    result.AppendLine("Message:");
                    result.AppendLine(ex.Message);
                    result.AppendLine("Loader Exceptions:");
                    for (int i = 0; i < ex.LoaderExceptions.Length; i++)
                    {
                        result.AppendLine(ex.LoaderExceptions[i].Message);
                    }
                    File.AppendAllText(LogfilePath, result.ToString());
                }
                catch (System.BadImageFormatException ex)
                {
                    var Message = ex.Message;
                    File.AppendAllText(LogfilePath, ex.StackTrace);
                    File.AppendAllText(LogfilePath, ex.Message);
                }
                catch (Exception ex)
                {
                    var result = new StringBuilder();
                    result.AppendLine("Message:");
                    result.AppendLine(ex.Message);
                    if (ex.StackTrace != null) result.AppendLine(ex.StackTrace);
                    if (ex.InnerException != null)
                    {
                        result.AppendLine(ex.InnerException.Message);
                        if (ex.InnerException.StackTrace != null) result.AppendLine(ex.InnerException.StackTrace);
                    }
                    lastError = result.ToString();
                    File.AppendAllText(LogfilePath, lastError);
                }
            }

            return PluginList;
        }
    }
}
