/*
 * These are plain data holders with string and bool properties. One pairs a task's UID with its
 * name. The other records whether a task was justified against a criteria, along with the reason
 * and the criteria, project and task ids.
 */
namespace SPAInternal.Objects
{
    public class TaskNameAndID
    {
        public string UID
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
    }

    public class JustifiedTask
    {
        public string Reason
        {
            get;
            set;
        }

        public string CriteriaId
        {
            get;
            set;
        }

        public string ProjectId
        {
            get;
            set;
        }

        public string TaskId
        {
            get;
            set;
        }

        public string TaskName
        {
            get;
            set;
        }

        public bool Justified
        {
            get;
            set;
        }
    }
}
