/*
 * Creates an empty set of sub-project manifest entries in its constructor, and Entries returns
 * that same instance rather than a copy.
 */
namespace sal
{
    public class SubProjectManifest
    {
        Set<SubProjectManifestEntry> _Entries = null;

        public SubProjectManifest()
        {
            _Entries = new Set<SubProjectManifestEntry>();
        }

        public Set<SubProjectManifestEntry> Entries { get { return _Entries; } }
    }
}
