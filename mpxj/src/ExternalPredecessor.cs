/*
 * Plain holder that pairs a sal task with an MPXJ relation. Both properties are freely settable
 * and start out null.
 */
using net.sf.mpxj;

namespace mpxj {
  
  internal class ExternalPredecessor {
    private sal.Task _Task;
    private net.sf.mpxj.Relation _MPXJRelation;
    
    public sal.Task Task {
      get { return _Task; }
      set { _Task = value; }
    }

    public net.sf.mpxj.Relation MPXJRelation {
      get { return _MPXJRelation; }
      set { _MPXJRelation = value; }
    }
  }

}
