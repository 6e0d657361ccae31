/*
 * CustomField subclass wrapping a string from its constructor without checking it and exposing it
 * read-only through Value.
 */
namespace sal
{
    #region TaskText22
    public class TaskText22 : CustomField
    {
        private string _Value;

        public TaskText22(string aValue)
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
