/*
 * Wraps one bool saying whether a resource is enterprise, fixed at construction.
 */
namespace sal
{
    public class ResourceIsEnterprise
    {
        private bool _Value;

        public ResourceIsEnterprise(bool aBool)
        {
            _Value = aBool;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
