/*
 * Maps location strings to resource pools so that a pool added for one location can be looked up
 * later by that same string.
 */
using System;
using System.Collections.Generic;
using sal;

namespace mpxj
{
    public class LocationResourcePoolDictionary
    {
        private Dictionary<String, ResourcePool> _ResourcePools;

        public LocationResourcePoolDictionary()
        {
            _ResourcePools = new Dictionary<String, ResourcePool>();
        }

        public void Add(String aLocation, ResourcePool aResourcePool)
        {
            // Dictionary.Add throws ArgumentException if the location is already present, so each
            // location can be added only once.
            _ResourcePools.Add(aLocation, aResourcePool);
        }

        public ResourcePool Find(String aLocation)
        {
            ResourcePool aResourcePool = null;
            // When the location is absent, TryGetValue leaves the out value at its default, so
            // Find returns null.
            _ResourcePools.TryGetValue(aLocation, out aResourcePool);
            return aResourcePool;
        }
    }
}
