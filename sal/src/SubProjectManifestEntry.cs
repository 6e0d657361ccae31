/*
 * Pairs a path string with an integer UniqueIDOffset, both fixed by the constructor and exposed
 * read-only. The class does not apply the offset or check the path itself.
 */
namespace sal
{
    public class SubProjectManifestEntry
    {
        private string _Path;
        private int _UniqueIDOffset;

        public SubProjectManifestEntry(string aPath, int aUniqueIDOffset)
        {
            _Path = aPath;
            _UniqueIDOffset = aUniqueIDOffset;
        }

        public string Path
        {
            get
            {
                return _Path;
            }
        }

        public int UniqueIDOffset
        {
            get
            {
                return _UniqueIDOffset;
            }
        }
    }
}
