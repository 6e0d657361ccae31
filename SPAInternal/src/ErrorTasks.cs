namespace SPAInternal
{
    /// <summary>
    /// A task that could not be marked in the schedule, and why.
    /// </summary>
    public class ErrorTasks
    {
        public string UniqueID { get; set; }
        public string TaskName { get; set; }
        public string ErrorText { get; set; }
    }
}
