/*
 * Wraps one string as a resource's Windows user account, stored as given without checks.
 */
namespace sal
{
    public class ResourceWindowsUserAccount
    {
        private string _Value;

        public ResourceWindowsUserAccount(string aString)
        {
            _Value = aString;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
