/*
 * A Field holding the task's sub-project path string, which is set once by the constructor and
 * exposed read-only.
 */
namespace sal
{
    public class TaskSubProjectPath: Field
    {
        string _Value;
        public TaskSubProjectPath(string aTaskSubProjectPath) { _Value = aTaskSubProjectPath; }
        public string Value { get { return _Value; } }
    }
}
