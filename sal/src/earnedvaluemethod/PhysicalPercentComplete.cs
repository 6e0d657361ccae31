/*
 * An Enumeration subtype with only an empty constructor and no state of its own.
 */
namespace sal.earnedvaluemethod
{
    public class PhysicalPercentComplete: Enumeration
    {
        public PhysicalPercentComplete() {}
    }
}
