/*
 * CustomField subclass keeping the string passed in at construction and returning that same
 * reference from Value.
 */
namespace sal
{
    #region TaskText13
    public class TaskText13 : CustomField
    {
        private string _Value;

        public TaskText13(string aValue)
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
