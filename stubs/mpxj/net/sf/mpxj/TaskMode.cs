// Stand-in for MPXJ's TaskMode: whether a task is scheduled by hand or by MS Project.
namespace net.sf.mpxj
{
    public sealed class TaskMode : java.lang.Object
    {
        public static readonly TaskMode MANUALLY_SCHEDULED = new TaskMode();
        public static readonly TaskMode AUTO_SCHEDULED = new TaskMode();

        private TaskMode()
        {
        }
    }
}
