/*
 * Holds a Set of Type objects. The parameterless constructor starts with a new empty set, and the
 * other stores the caller's set. Types has no setter, so the property can't be pointed at another
 * set.
 */
using System; 

namespace sal
{
    public class CostRateProperties
    {	    
        private Set<Type> _Types;	    
        
        public CostRateProperties()	    
        {	        
            _Types = new Set<Type>();	    
        }	    
        
        public CostRateProperties(Set<Type> aTypes)	    
        {	        
            _Types = aTypes;	    
        }	    
        
        public Set<Type> Types	    
        {	        
            get { return _Types; }	    
        }	
    }
}
