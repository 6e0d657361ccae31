// Stand-in for MPXJ's Relation: a link from a task to the task it depends on (the target).
namespace net.sf.mpxj
{
    public sealed class Relation : java.lang.Object
    {
        private readonly Task m_targetTask;
        private readonly RelationType m_type;
        private readonly Duration m_lag;

        public Relation(Task targetTask, RelationType type, Duration lag)
        {
            m_targetTask = targetTask;
            m_type = type;
            m_lag = lag;
        }

        public Task getTargetTask()
        {
            return m_targetTask;
        }

        public RelationType getType()
        {
            return m_type;
        }

        public Duration getLag()
        {
            return m_lag;
        }
    }
}
