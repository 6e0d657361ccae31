/*
 * Exposes the task provider list from the plugin manager singleton, and a shared LastError string
 * that starts empty.
 */
using System.Collections.Generic;
using SPACommon;
using System.Windows.Controls;
using SPAInternal.Objects;

namespace SPAInternal
{
    public class TaskHelpers
    {
        public static List<ITaskProvider> LoadProviderPlugins()
        {
            return SPAInternal.Objects.TaskProviderPluginManager.Instance.GetTaskProviderList();
        }
        public static string LastError = "";
    }
}
