/*
 * CalculatedField subclass wrapping an int set in the constructor and read through Value.
 */
namespace sal
{
    public class TaskID : CalculatedField
    {
        private int _Value;

        public TaskID(int aTaskID)
        {
            _Value = aTaskID;
        }

        public int Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
