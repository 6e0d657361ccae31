/*
 * Holds a task name and its status text as two settable strings.
 */
namespace SPAInternal
{
    public class ScoringProgress
    {
        public string TaskName { get; set; }
        public string StatusText { get; set; }
    }
}
