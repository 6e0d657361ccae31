using System.Collections.Generic;
using SPACommon;

namespace SPAInternal.Objects
{
    /// <summary>
    /// Single shared instance; the lock makes concurrent first access create only one.
    /// </summary>
    public sealed class CriteriaPluginManager
    {
        private static CriteriaPluginManager instance = null;
        private static readonly object lockObject = new object();

        List<ISPACriteria> criteriaList;
        Dictionary<string, ISPACriteria> criteriaLookup;

        private CriteriaPluginManager()
        {
        }

        public static CriteriaPluginManager Instance
        {
            get
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new CriteriaPluginManager();
                    }
                    return instance;
                }
            }
        }

        public List<ISPACriteria> GetCriteriaList()
        {
            // Plug-ins load only on the first call; later calls return the same list.
            if (this.criteriaList == null)
            {
                this.criteriaList = new List<ISPACriteria>();
                this.criteriaLookup = new Dictionary<string, ISPACriteria>();
                PluginManager.PluginLoader pluginLoader = new PluginManager.PluginLoader();

                this.criteriaList = SPAPluginLoader.Instance.GetPluginList<ISPACriteria>(typeof(ISPACriteria));
                foreach (var criteria in this.criteriaList)
                {
                    // Dictionary.Add throws if two plug-ins report the same id.
                    criteriaLookup.Add(criteria.id(), criteria);
                }
            }
            return this.criteriaList;
        }

        public ISPACriteria GetCriteriaById(string id)
        {
            // Fills the lookup before it is read.
            if (criteriaList == null)
            {
                GetCriteriaList();
            }
            // An unknown id returns null instead of throwing.
            if (criteriaLookup.ContainsKey(id))
            {
                return criteriaLookup[id];
            }
            return null;
        }
    }
}
