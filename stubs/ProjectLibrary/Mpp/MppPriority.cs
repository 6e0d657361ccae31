// Stand-in for ProjectLibrary.Mpp.MppPriority of the outside ProjectLibrary: a task's priority,
// valued as MS Project (and MPXJ's Priority) value them.
namespace ProjectLibrary.Mpp
{
    public enum MppPriority
    {
        None = 0,
        Lowest = 100,
        VeryLow = 200,
        Lower = 300,
        Low = 400,
        Medium = 500,
        High = 600,
        Higher = 700,
        VeryHigh = 800,
        Highest = 900,
        DoNotLevel = 1000
    }
}
