/*
 * CustomField subclass holding a string stored as given, null included, and returned by the
 * getter-only Value.
 */
namespace sal
{
    #region TaskText11
    public class TaskText11 : CustomField
    {
        private string _Value;

        public TaskText11(string aValue)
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
