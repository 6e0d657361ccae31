/*
 * CustomField subclass that wraps one string from the constructor. No member can replace it later.
 */
namespace sal
{
    #region TaskText12
    public class TaskText12 : CustomField
    {
        private string _Value;

        public TaskText12(string aValue)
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
