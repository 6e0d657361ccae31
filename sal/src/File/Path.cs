/*
 * Holds a path string given at construction. It is read through Value, with no checking or
 * normalising.
 */
namespace sal.File
{
    public class Path
    {
        private string _Value;

        public Path(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
