/*
 * Wraps a sal.File.FileName and forwards its name, extension, path and modification date, and it
 * builds a full file name from them. Every getter dereferences the stored object, so a null passed
 * to the constructor fails on first read, not at construction.
 */
using System;using System.IO; 

namespace sal
{
    public class ProjectHeaderFileName
    {	    
        private sal.File.FileName _Value; 	    
        public ProjectHeaderFileName(sal.File.FileName aFileName)	    
        {	        
            _Value = aFileName;	    
        }	    
        public sal.File.Name Name	    
        {	        
            get { return _Value.Name; }	    
        }	    
        public sal.File.Extension Extension	    
        {	        
            get { return _Value.Extension; }	    
        }	    
        public string FullFileName	    
        {	        
            // Name and extension are concatenated with nothing between them and then joined to the
            // path by System.IO.Path.Combine. For example, "plan" plus ".xml" gives "plan.xml"
            // under that path.
            get { return System.IO.Path.Combine(_Value.Path.Value, _Value.Name.Value + _Value.Extension.Value); }	    
        }	    
        public sal.File.Path Path	    
        {	        
            get { return _Value.Path; }	    
        }	    
        public sal.File.LastModificationDate LastModificationDate	    
        {		
            get { return _Value.LastModificationDate; }
        }	
    }
}
