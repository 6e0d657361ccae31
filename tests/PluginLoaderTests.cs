using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using PluginManager;
using Xunit;

namespace Tests
{
    public interface ISamplePlugin
    {
    }

    public class SamplePlugin : ISamplePlugin
    {
    }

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
            var testAssembly = typeof(SamplePlugin).Assembly.Location;
            File.Copy(testAssembly, Path.Combine(pluginPath, Path.GetFileName(testAssembly)), true);

            var plugins = new PluginLoader().GetPluginLists(new List<Type> { typeof(ISamplePlugin) });

            Assert.Single(plugins.OfType<SamplePlugin>());
        }
    }
}
