using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using PluginManager;
using SPACommon;
using SPACriteria;
using Xunit;

namespace Tests
{
    public class PluginLoaderTests
    {
        [Fact]
        public void GetPluginListsCreatesEachTypeImplementingTheInterfaceInThePluginsFolder()
        {
            // The loader's own path logic: the code base less "file:///", cut at the last slash,
            // backslashes, then \Plugins. The folder is laid out where that logic points.
            var codeBase = typeof(PluginLoader).Assembly.CodeBase.Substring(8);
            var pluginPath = codeBase.Substring(0, codeBase.LastIndexOf('/')).Replace('/', '\\') + @"\" + "Plugins";
            Directory.CreateDirectory(pluginPath);
            var criteriaAssembly = typeof(MissingPredecessors).Assembly.Location;
            File.Copy(criteriaAssembly, Path.Combine(pluginPath, Path.GetFileName(criteriaAssembly)), true);

            var plugins = new PluginLoader().GetPluginLists(new List<Type> { typeof(ISPACriteria) });

            Assert.Single(plugins.OfType<MissingPredecessors>());
        }
    }
}
