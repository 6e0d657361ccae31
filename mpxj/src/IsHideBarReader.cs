/*
 * Copies the hide-bar setting of an MPXJ task onto the sal task's IsHideBar property.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class IsHideBarReader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskIsHideBar value = default(sal.TaskIsHideBar);
            bool temp = aMPXJTask.getHideBar();
            // Only true is stored; false gives the default, the same as the flag readers.
            if (temp)
            {
                value = new sal.TaskIsHideBar(temp);
            }
            aTask.IsHideBar = value;
        }
    }
}
