/*
 * CustomField subclass that holds one string set at construction and returns it unchanged.
 */
namespace sal
{
    #region TaskText23
    public class TaskText23 : CustomField
    {
        private string _Value;

        public TaskText23(string aValue)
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
