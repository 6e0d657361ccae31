/*
 * Holds a path string exactly as given. No normalisation or existence check is done here.
 */
namespace sal
{
    public class ResourcePoolPath
    {
        private string _Value;

        public ResourcePoolPath(string aPath)
        {
            _Value = aPath;
        }

        public string Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
