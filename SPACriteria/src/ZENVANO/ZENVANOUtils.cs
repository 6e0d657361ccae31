using SPACommon;  

namespace SPACriteria.ZENVANO
{
    public static class ZENVANOUtils
    {
        /// <summary>
        /// Milestone status is read straight from the task flag, with no check on duration.
        /// </summary>
        public static bool IsZENVANOMilestone(this IBelrovelTask task)
        {
            return task.Milestone;
        }

        /// <summary>
        /// Method name: isZENVANOComplete()
        /// 
        /// Input: ITask task
        /// 
        /// Returns: TRUE if the task <b>is </b> complete, FALSE if it is incomplete
        /// </summary>
        public static bool IsZENVANOComplete(this IBelrovelTask task)
        {
            // Anything at 100 percent or above counts as complete.
            if (task.PercentComplete < 100)
            {
                return false;
            }

            return true;
        }

        public static bool IsZENVANOCritical(this IBelrovelTask task)
        {
            // Critical tasks that are already complete do not count as critical here.
            if (task.Critical && task.PercentComplete < 100)
            {
                return true;
            }

            return false;
        }
    }
}
