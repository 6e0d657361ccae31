/*
 * Indexes Resources by their UniqueID value so one can be looked up directly.
 */
using System.Collections.Generic;

namespace sal
{
    public class ResourceFinder
    {
        private Dictionary<int, Resource> _ResourceByUniqueID;

        public ResourceFinder()
        {
            _ResourceByUniqueID = new Dictionary<int, Resource>();
        }

        public void Add(Resource aResource)
        {
            // Adding a second resource with the same id throws.
            _ResourceByUniqueID.Add(aResource.UniqueID.Value, aResource);
        }

        public Resource Find(ResourceUniqueID aUniqueID)
        {
            Resource resource = null;
            // A missing id leaves resource null, so Find returns null.
            _ResourceByUniqueID.TryGetValue(aUniqueID.Value, out resource);

            return resource;
        }
    }
}
