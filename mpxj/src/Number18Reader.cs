/*
 * Copies custom number field 18 of an MPXJ task onto the sal task as a TaskNumber18 value.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Number18Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskNumber18 value = null;
            java.lang.Number num = aMPXJTask.getNumber(18);
            // A null number or exactly 0.0 leaves Number18 null; negative numbers are kept.
            if (num != null)
            {
                double d = num.doubleValue();
                if (d != 0.0)
                {
                    value = new sal.TaskNumber18(d);
                }
            }
            aTask.Number18 = value;
        }
    }
}
