// Stand-in for ProjectLibrary.Mpp.MppConstraintType of the outside ProjectLibrary: a task's
// constraint, valued as MPXJ's ConstraintType values them.
namespace ProjectLibrary.Mpp
{
    public enum MppConstraintType
    {
        AsSoonAsPossible = 0,
        AsLateAsPossible = 1,
        MustStartOn = 2,
        MustFinishOn = 3,
        StartNoEarlierThan = 4,
        StartNoLaterThan = 5,
        FinishNoEarlierThan = 6,
        FinishNoLaterThan = 7
    }
}
