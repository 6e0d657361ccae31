using System;
using System.Collections.Generic;
using System.Linq;
using SPACommon;
using SPACommon.Objects;
using SPAInternal.Objects;

namespace SPAInternal
{
    /// <summary>
    /// Scores criteria over the tasks of each extracted project: a criteria plugin found by its
    /// CriteriaId, or an SPA filter (ScoringSource CustomSPAFilters) found by its FilterId.
    /// </summary>
    public class CriteriaEvaluator
    {
        /// <summary>
        /// One score per criterion, in the order of the criteria list, for every project of
        /// ExtractedTasksByProject.
        /// </summary>
        public Dictionary<ExtractedTaskInformation, List<Score>> ScoreProjects(ScoringInputItems inputItems, List<Criteria> criteriaList)
        {
            var scoresByProject = new Dictionary<ExtractedTaskInformation, List<Score>>();
            foreach (var project in inputItems.ExtractedTasksByProject)
            {
                ProjectInformation projectInformation = GetProjectInformation(inputItems, project.Key);
                scoresByProject[project.Key] = criteriaList.Select(criteria =>
                    ScoreCriteria(criteria, project.Value, projectInformation, inputItems.SPAFilters, inputItems.JustificationEnabled)).ToList();
            }
            return scoresByProject;
        }

        /// <summary>
        /// The score of one criterion. A criterion that cannot be calculated gives a score holding
        /// only its ErrorText.
        /// </summary>
        public Score ScoreCriteria(Criteria criteria, List<IBelrovelTask> tasks, ProjectInformation projectInformation, List<FilterItem> spaFilters, bool justificationEnabled)
        {
            // Scores carry the id of the criterion as it was set up (FilterId), which the renderers
            // match against the criterion of each output item; CriteriaId names only the plugin.
            var score = new Score() { CriteriaId = criteria.FilterId };
            try
            {
                List<string> matchedIds = criteria.ScoringSource == ScoringSource.CustomSPAFilters
                    ? ScoreFilter(criteria, tasks, projectInformation, spaFilters, score)
                    : ScorePlugin(criteria, tasks, projectInformation, score);
                if (matchedIds != null)
                {
                    AddMatchedTasks(criteria, tasks, projectInformation, justificationEnabled, matchedIds, score);
                }
            }
            catch (Exception e)
            {
                score.ErrorText = criteria.Name + ": " + e.Message;
            }
            return score;
        }

        /// <summary>
        /// Adds the matched tasks to the score; when justification is on, a matched task with text
        /// in the criterion's justification field is justified instead, and still counts as
        /// matched unless the criterion lets justification change its score.
        /// </summary>
        private static void AddMatchedTasks(Criteria criteria, List<IBelrovelTask> tasks, ProjectInformation projectInformation, bool justificationEnabled, List<string> matchedIds, Score score)
        {
            Dictionary<string, IBelrovelTask> tasksById = tasks.Where(p => p != null && p.UniqueID != null)
                .GroupBy(p => p.UniqueID).ToDictionary(p => p.Key, p => p.First());
            bool justify = justificationEnabled && criteria.AllowsJustification && !string.IsNullOrEmpty(criteria.JustificationField);
            foreach (string id in matchedIds)
            {
                IBelrovelTask task;
                tasksById.TryGetValue(id, out task);
                string justificationText = (justify && task != null) ? BelrovelTask.GetValue(task, criteria.JustificationField) : "";
                if (string.IsNullOrEmpty(justificationText))
                {
                    score.MatchedIds.Add(id);
                    if (task != null)
                    {
                        score.MatchedTasks.Add(TaskInformation.FromTask(task, projectInformation.DayDuration));
                    }
                    continue;
                }
                TaskInformation taskInformation = TaskInformation.FromTask(task, projectInformation.DayDuration);
                taskInformation.JustificationText = justificationText;
                score.JustifiedIds.Add(id);
                score.JustifiedTasks.Add(taskInformation);
                if (!criteria.JustificationAffectsScoring)
                {
                    score.MatchedIds.Add(id);
                    score.MatchedTasks.Add(taskInformation);
                }
            }
            score.Justified = score.JustifiedIds.Count;
            if (criteria.JustificationAffectsScoring && score.Justified > 0)
            {
                score.Matched -= score.Justified;
                score.AffectedByJustification = true;
            }
            score.computePercent();
        }

        private List<string> ScorePlugin(Criteria criteria, List<IBelrovelTask> tasks, ProjectInformation projectInformation, Score score)
        {
            ISPACriteria plugin = CriteriaPluginManager.Instance.GetCriteriaById(criteria.CriteriaId ?? "");
            if (plugin == null)
            {
                score.ErrorText = criteria.Name + ": no criteria plugin with id " + criteria.CriteriaId + " is loaded.";
                return null;
            }
            plugin.SetInputs(criteria.CriteriaInputs);
            if (!plugin.PerformCalculation(tasks, projectInformation))
            {
                string lastError = plugin.LastError();
                score.ErrorText = criteria.Name + ": " + (string.IsNullOrEmpty(lastError) ? "the calculation failed." : lastError);
                return null;
            }
            score.Matched = plugin.GetMatched();
            score.Total = plugin.GetTotal();
            score.Raw = plugin.GetScore();
            score.AdditionalInformation = plugin.AdditionalInformation();
            score.AdditionalTableData = plugin.AdditionalTableData;
            return new List<string>(plugin.GetMarkedTasks() ?? new List<string>());
        }

        private List<string> ScoreFilter(Criteria criteria, List<IBelrovelTask> tasks, ProjectInformation projectInformation, List<FilterItem> spaFilters, Score score)
        {
            FilterItem filterItem = spaFilters == null ? null : spaFilters.FirstOrDefault(p => p.ID == new Guid(criteria.FilterId));
            FilterEvaluator filterEvaluator = filterItem != null ? new FilterEvaluator(filterItem) : new FilterEvaluator(criteria.FilterId);
            filterEvaluator.ProjectInfo = projectInformation;

            var matchedIds = new List<string>();
            foreach (IBelrovelTask task in tasks)
            {
                if (task.IsNullOrInactive())
                {
                    continue;
                }
                score.Total++;
                if (filterEvaluator.Evaluate(task))
                {
                    matchedIds.Add(task.UniqueID);
                }
            }
            score.Matched = matchedIds.Count;
            score.Raw = matchedIds.Count;
            return matchedIds;
        }

        /// <summary>
        /// The project's information as the extraction stored it, by file name, else the key's own.
        /// </summary>
        private static ProjectInformation GetProjectInformation(ScoringInputItems inputItems, ExtractedTaskInformation key)
        {
            ProjectInformation projectInformation;
            if (inputItems.ProjectInfo != null && key.ProjectItem != null && key.ProjectItem.FileName != null
                && inputItems.ProjectInfo.TryGetValue(key.ProjectItem.FileName, out projectInformation))
            {
                return projectInformation;
            }
            return key.ProjectInformation;
        }
    }
}
