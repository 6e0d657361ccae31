using System;
using System.IO;
using PluginManager;

// The tests share the plugin loaders' log file, the registry and the folders in Globals, so they
// run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Tests
{
    /// <summary>
    /// Lays out the Plugins folder where PluginLoader looks (its own Windows path logic) with the
    /// program's plugin assemblies, and has SPAPluginLoader load them, when the test assembly
    /// loads: it loads the folder once per process, and a loader running beside another one may
    /// skip plugins (both append to the same log file).
    /// </summary>
    static class PluginsFolder
    {
        static readonly string[] Plugins = { "SPACriteria.dll", "MIVEVAN.dll", "Reports.dll", "SPASALCommon.dll" };

        /// <summary>
        /// The loader's own path logic: the code base less "file:///", cut at the last slash,
        /// backslashes, then \Plugins.
        /// </summary>
        internal static string PluginPath
        {
            get
            {
                var codeBase = typeof(PluginLoader).Assembly.CodeBase.Substring(8);
                return codeBase.Substring(0, codeBase.LastIndexOf('/')).Replace('/', '\\') + @"\" + "Plugins";
            }
        }

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void LayOut()
        {
            var pluginPath = PluginPath;
            Directory.CreateDirectory(pluginPath);
            foreach (string file in Directory.GetFiles(pluginPath, "*.dll"))
            {
                File.Delete(file);
            }
            foreach (string plugin in Plugins)
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plugin), Path.Combine(pluginPath, plugin), true);
            }
            SPAInternal.SPAPluginLoader pluginLoader = SPAInternal.SPAPluginLoader.Instance;
        }
    }
}
