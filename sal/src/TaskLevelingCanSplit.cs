/*
 * CalculatedField subclass wrapping a bool given at construction. The regions only group the
 * constructor and the getter-only Value, which returns the flag unchanged.
 */
namespace sal
{
    public class TaskLevelingCanSplit : CalculatedField
    {
        private bool _Value;
        #region Constructors
        public TaskLevelingCanSplit(bool aTaskLevelingCanSplit)
        {
            _Value = aTaskLevelingCanSplit;
        }
        #endregion
        #region Properties
        public bool Value
        {
            get
            {
                return _Value;
            }
        }
        #endregion
    }
}
