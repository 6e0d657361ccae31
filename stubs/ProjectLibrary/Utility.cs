// Stand-in for ProjectLibrary.Utility of the outside ProjectLibrary: turns a project into tables
// for export and printing.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ProjectLibrary.Mpp;

namespace ProjectLibrary
{
    public static class Utility
    {
        /// <summary>
        /// The first table holds every task, parents before their children. With includeResources
        /// a second table holds the resources.
        /// </summary>
        public static DataSet GetDataSet(MppProject project, bool includeResources)
        {
            DataSet ds = new DataSet(project.Header.Name ?? "Project");
            DataTable tasks = ds.Tables.Add("Tasks");
            tasks.Columns.Add("ID", typeof(long));
            tasks.Columns.Add("Name", typeof(string));
            tasks.Columns.Add("Duration", typeof(string));
            tasks.Columns.Add("Start", typeof(DateTime));
            tasks.Columns.Add("Finish", typeof(DateTime));
            tasks.Columns.Add("% Complete", typeof(double));
            tasks.Columns.Add("Predecessors", typeof(string));
            tasks.Columns.Add("Resource Names", typeof(string));
            tasks.Columns.Add("Parent ID", typeof(long));
            tasks.Columns.Add("Unique ID", typeof(long));
            AddTasks(tasks, project.Tasks);

            if (includeResources)
            {
                DataTable resources = ds.Tables.Add("Resources");
                resources.Columns.Add("ID", typeof(long));
                resources.Columns.Add("Name", typeof(string));
                resources.Columns.Add("Initials", typeof(string));
                resources.Columns.Add("Group", typeof(string));
                resources.Columns.Add("Email", typeof(string));
                resources.Columns.Add("Standard Rate", typeof(string));
                resources.Columns.Add("Overtime Rate", typeof(string));
                foreach (MppResource r in project.Resources)
                    resources.Rows.Add(r.Id, r.Name, r.Initials, r.Group, r.Email, r.StandardRate, r.OvertimeRate);
            }
            return ds;
        }

        private static void AddTasks(DataTable table, List<MppTask> tasks)
        {
            foreach (MppTask t in tasks)
            {
                table.Rows.Add(t.Id, t.Name, t.Duration.ToString(),
                    (object)t.StartDate ?? DBNull.Value, (object)t.FinishDate ?? DBNull.Value,
                    t.PercentageComplete, string.Join(", ", t.PredecessorTaskIds),
                    string.Join(", ", t.Resources.Select(r => r.Name)), t.ParentTaskId, t.UniqueId);
                AddTasks(table, t.ChildTasks);
            }
        }
    }
}
