/*
 * A single shared manager loads the criteria plugins once and answers lookups on them. The
 * Instance getter creates the object under a lock the first time it is read. GetCriteriaList fills
 * the list from SPAPluginLoader on its first call and builds an id index alongside it.
 * GetCriteriaById triggers that load if needed, and GetOfferedCriteria turns each loaded plugin
 * into a Criteria, sorted by name.
 */
using System.Collections.Generic;
using System.Linq;
using SPACommon;
using SPACommon.Objects;

namespace SPAInternal.Objects
{
    public sealed class CriteriaPluginManager
    {
        private static CriteriaPluginManager instance = null;
        private static readonly object lockObject = new object();

        /// <summary>
        /// Null until the first GetCriteriaList call. Once set, it is returned as is, so the loader
        /// is not asked again and plugins it would report later are not picked up.
        /// </summary>
        List<ISPACriteria> criteriaList;
        /// <summary>
        /// Maps plugin id to plugin. It is filled in step with criteriaList and read only by
        /// GetCriteriaById.
        /// </summary>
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
            if (this.criteriaList == null)
            {
                this.criteriaList = new List<ISPACriteria>();
                this.criteriaLookup = new Dictionary<string, ISPACriteria>();
                PluginManager.PluginLoader pluginLoader = new PluginManager.PluginLoader();

                this.criteriaList = SPAPluginLoader.Instance.GetPluginList<ISPACriteria>(typeof(ISPACriteria));
                foreach (var criteria in this.criteriaList)
                {
                    // Dictionary.Add throws if two plugins report the same id.
                    criteriaLookup.Add(criteria.id(), criteria);
                }
            }
            return this.criteriaList;
        }

        public ISPACriteria GetCriteriaById(string id)
        {
            if (criteriaList == null)
            {
                GetCriteriaList();
            }
            // An unknown id returns null, and a null id makes ContainsKey throw.
            if (criteriaLookup.ContainsKey(id))
            {
                return criteriaLookup[id];
            }
            return null;
        }

        /// <summary>
        /// The criteria the analyser offers, as its window and the report settings list them: one
        /// per loaded criteria plugin, by name, graded as the plugin's default scoring says; the
        /// plugin id also names the criterion's scores.
        /// </summary>
        public List<Criteria> GetOfferedCriteria()
        {
            var offered = new List<Criteria>();
            foreach (ISPACriteria plugin in GetCriteriaList().OrderBy(p => p.CriteriaName()))
            {
                // A plugin with no default scoring gets a fresh ScoringStructure, so the grading,
                // value, scale and color count fields take that type's default values.
                ScoringStructure scoring = plugin.GetDefaultScoring() ?? new ScoringStructure();
                offered.Add(new Criteria()
                {
                    Name = plugin.CriteriaName(),
                    Description = plugin.Description(),
                    CriteriaId = plugin.id(),
                    FilterId = plugin.id(),
                    ScoringSource = ScoringSource.CriteriaPlugin,
                    ScoreType = plugin.CriteriaScoreType(),
                    Grading = scoring.GradeType,
                    LeftValue = scoring.Left,
                    MiddleValue = scoring.Middle,
                    EndValue = scoring.Right,
                    ScaleLeft = scoring.ScaleLeft,
                    ScaleRight = scoring.ScaleRight,
                    ScoreColorCount = scoring.ColorCount,
                    CriteriaInputs = plugin.GetInputs(),
                    HelpFile = plugin.HelpFile,
                    DescriptionVisible = true,
                    ScoringVisible = true,
                    GradingVisible = true
                });
            }
            return offered;
        }
    }
}
