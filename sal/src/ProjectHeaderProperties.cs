/*
 * Holds a Set of Type objects. The parameterless constructor starts with an empty set, and the
 * other stores the set it is given. Types exposes the set without a setter.
 */
using System; 

namespace sal
{
    public class ProjectHeaderProperties
    {	    
        private Set<Type> _Types;  
        
        public ProjectHeaderProperties()	    
        {	        
            _Types = new Set<Type>();	    
        }	    

        public ProjectHeaderProperties(Set<Type> aTypes)	    
        {	        
            _Types = aTypes;	    
        }	    

        public Set<Type> Types	    
        {	        
            get { return _Types; }	    
        }	
    }
}
