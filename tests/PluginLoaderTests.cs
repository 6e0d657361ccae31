using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            // The Plugins folder holds the criteria plugins, laid out where the loader's own
            // path logic points (PluginsFolder).
            Assert.Contains(Path.GetFileName(typeof(MissingPredecessors).Assembly.Location), Directory.GetFiles(PluginsFolder.PluginPath).Select(Path.GetFileName));

            var plugins = new PluginLoader().GetPluginLists(new List<Type> { typeof(ISPACriteria) });

            Assert.Single(plugins.OfType<MissingPredecessors>());
            // The type list names the same types, each with its assembly.
            var types = new PluginLoader().GetPluginAssemblyTypeList<ISPACriteria>(typeof(ISPACriteria));
            Assert.Contains(types, t => t.PluginType == typeof(MissingPredecessors) && t.FullAssembly == typeof(MissingPredecessors).Assembly.FullName);
        }
    }
}
