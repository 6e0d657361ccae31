/*
 * CustomField subclass keeping the constructor's string argument. The getter-only Value is the
 * sole way to read it.
 */
namespace sal
{
    #region TaskText24
    public class TaskText24 : CustomField
    {
        private string _Value;

        public TaskText24(string aValue)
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
