using System;
using System.Collections.Generic;
using System.Linq;

namespace SPAInternal.Objects {
    /// <summary>
    /// Class to manage task provider plugins.  This is a singleton class.
    /// </summary>
    public sealed class TaskProviderPluginManager {
        private static TaskProviderPluginManager instance = null;
        private static readonly object lockObject = new object();

        private List<SPACommon.ITaskProvider> taskProviders = null;

        TaskProviderPluginManager() {}

        /// <summary>
        /// Get the instance of the TaskProviderPluginManager
        /// </summary>
        public static TaskProviderPluginManager Instance {
            get {
                // The lock covers every read, so concurrent first calls still create only one
                // manager.
                lock (lockObject) {
                    if (instance == null) {
                        instance = new TaskProviderPluginManager();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Get a task provider based on the Id string
        /// Calls GetTaskProviderList which will load the plugins we are using.
        /// </summary>
        /// <param name="id">unique string identifying the task provider</param>
        /// <returns>The ITaskProvider object</returns>
        public SPACommon.ITaskProvider GetTaskProviderById(string id) {
            return GetTaskProviderById(id, false);
        }

        /// <summary>
        /// Get a task provider based on the Id string
        /// Calls GetTaskProviderList which will load the plugins.  If the loadSettings
        /// parameter is true we will look up the custom settings for the selected task
        /// provider and call its Initialize method with those custom settings.
        /// </summary>
        /// <param name="id">unique string identifying the task provider</param>
        /// <param name="loadSettings">true to load task provider settings from the project.  false to ignore settings</param>
        /// <returns>The ITaskProvider object</returns>
        public SPACommon.ITaskProvider GetTaskProviderById(string id, bool loadSettings) {
            // The plug-in list is loaded on first use and kept for the manager's lifetime, so
            // plug-ins load once.
            if (taskProviders == null) {
                this.taskProviders = new List<SPACommon.ITaskProvider>();
                taskProviders = SPAPluginLoader.Instance.GetPluginList<SPACommon.ITaskProvider>(typeof(SPACommon.ITaskProvider));
            }

            // Yields null when no plug-in has this id; if several share an id, the first in the
            // loader's order wins.
            SPACommon.ITaskProvider taskProvider =
            (from p in taskProviders where p.Id == id select p).FirstOrDefault();

            // Without loadSettings, or without custom settings, the provider is returned
            // untouched.
            if (taskProvider != null && taskProvider.HasCustomSettings) {
                if (loadSettings) {
                    TaskProviderSettingsManager taskProviderSettingsManager = new TaskProviderSettingsManager();
                    // A new settings manager is made on each call, so saved settings are reread
                    // every time.
                    taskProviderSettingsManager.LoadProviderSettings();
                    if (taskProviderSettingsManager.ProviderSettings.ContainsKey(taskProvider.Id)) {
                        // Saved settings that fail IsConfigured are skipped without error, and the
                        // provider is returned without Initialize being called here.
                        if (taskProvider.IsConfigured(taskProviderSettingsManager.ProviderSettings[taskProvider.Id])) {
                            taskProvider.Initialize(taskProviderSettingsManager.ProviderSettings[taskProvider.Id]);
                        }
                    } else {
                        // Defaults apply only when nothing is saved for this id; saved settings
                        // take precedence.
                        if (taskProvider.HasDefaultSettings) {
                            taskProvider.Initialize(taskProvider.GetDefaultSettings());
                        } else {
                            throw new Exception(
                                "This task provider requires configuration items that have not been set.  Please go to Configure->Project Management Platforms to set up this task provider");
                        }
                    }
                }
            }

            return taskProvider;
        }

        /// <summary>
        /// Get a list of available task providers.
        /// Will initialize taskProviders to a new list and load task providers
        /// if taskProviders is null.
        /// </summary>
        /// <returns>taskProviders</returns>
        public List<SPACommon.ITaskProvider> GetTaskProviderList() {
            // Callers get the same list that lookups search, so changing it changes what
            // GetTaskProviderById finds.
            if (taskProviders == null) {
                this.taskProviders = new List<SPACommon.ITaskProvider>();
                taskProviders = SPAPluginLoader.Instance.GetPluginList<SPACommon.ITaskProvider>(typeof(SPACommon.ITaskProvider));
            }

            return taskProviders;
        }
    }
}
