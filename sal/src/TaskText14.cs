/*
 * CustomField subclass storing a string fixed when built. Value reads it back and has no setter.
 */
namespace sal
{
    #region TaskText14
    public class TaskText14 : CustomField
    {
        private string _Value;

        public TaskText14(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get
            {
                return _Value;
            }
        }
    }
    #endregion
}
