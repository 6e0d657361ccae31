/*
 * Lazily builds one shared loader under a lock. On the first read of Instance it records five
 * plugin interface types, creates a PluginManager.PluginLoader and asks it for plugin objects
 * matching them, then keeps that list in a static field. GetPluginList filters that cached list,
 * so Instance must be read before GetPluginList is called, because loadedPlugins stays null until
 * then.
 */
using System.Windows;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;

using MessageBox = System.Windows.Forms.MessageBox;
using File = System.IO.File;
using System.IO;
using Microsoft.Win32;
using SPAInternal;
using SPACommon;

namespace SPAInternal
{
    public sealed class SPAPluginLoader
    {
        private static SPAPluginLoader instance = null;
        private static readonly object lockObject = new object();
        /// <summary>
        /// Filled once, inside the lock, with the interface types passed to the plugin loader.
        /// </summary>
        private static List<System.Type> SPAPluginTypes = null;
        private static PluginManager.PluginLoader pluginLoader = null;
        private static List<object> loadedPlugins = null;

        public SPAPluginLoader()
        {
        }

        public static SPAPluginLoader Instance
        {
            get
            {
                // The lock makes sure only one thread does the first-time setup, so the plugin
                // list is built once.
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        SPAPluginTypes = new List<System.Type>();
                        SPAPluginTypes.Add(typeof(ISPAReport));
                        SPAPluginTypes.Add(typeof(ISPACriteria));
                        SPAPluginTypes.Add(typeof(ITaskProvider));
                        SPAPluginTypes.Add(typeof(IOutputRenderer));
                        SPAPluginTypes.Add(typeof(IBelrovelTaskStorage));

                        instance = new SPAPluginLoader();

                        pluginLoader = new PluginManager.PluginLoader();

                        loadedPlugins = pluginLoader.GetPluginLists(SPAPluginTypes);
                    }

                    return instance;
                }
            }
        }

        public object CreateInstance(Type Interface)
        {
            // Creates a new object through the type's public parameterless constructor.
            return Activator.CreateInstance(Interface);
        }

        public List<T> GetPluginList<T>(Type Interface)
        {
            // A plugin matches when its runtime type implements an interface with the same full
            // name. Cast<T> throws InvalidCastException if a matching plugin is not a T.
            return loadedPlugins.Where(p => p.GetType().GetInterface(Interface.FullName) != null).Cast<T>().ToList();
        }
    }
}
