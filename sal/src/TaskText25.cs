/*
 * CustomField subclass storing a string given at construction and exposed through Value, without a
 * setter.
 */
namespace sal
{
    #region TaskText25
    public class TaskText25 : CustomField
    {
        private string _Value;

        public TaskText25(string aValue)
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
