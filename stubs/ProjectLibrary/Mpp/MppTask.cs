// Stand-in for ProjectLibrary.Mpp.MppTask of the outside ProjectLibrary: one task of a project
// file with its children, assigned resources and predecessors.
using System;
using System.Collections.Generic;

namespace ProjectLibrary.Mpp
{
    public class MppTask
    {
        public MppTask()
        {
            ChildTasks = new List<MppTask>();
            Resources = new List<MppResource>();
            PredecessorTaskIds = new List<long>();
            CustomFields = new List<string>();
            EnterpriseCustomFields = new List<string>();
        }

        public long Id { get; set; }
        public long UniqueId { get; set; }
        public long ParentTaskId { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? FinishDate { get; set; }
        public DateTime? ActualStartDate { get; set; }
        public DateTime? ActualFinishDate { get; set; }
        public DateTime? ConstraintDate { get; set; }
        public TimeSpan Duration { get; set; }
        public double PercentageComplete { get; set; }
        public MppPriority Priority { get; set; }
        public MppConstraintType ConstraintType { get; set; }
        public List<MppTask> ChildTasks { get; set; }
        public List<MppResource> Resources { get; set; }
        public List<long> PredecessorTaskIds { get; set; }

        /// <summary>
        /// Text1 to Text30, in that order; an unset field is an empty string.
        /// </summary>
        public List<string> CustomFields { get; set; }
        public List<string> EnterpriseCustomFields { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
