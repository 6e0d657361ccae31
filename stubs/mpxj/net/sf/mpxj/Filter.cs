// Stand-in for MPXJ's Filter, as a type only: MS Project's XML form holds no filter definitions, so no
// filter is read and none is built here.
namespace net.sf.mpxj
{
    public abstract class Filter : java.lang.Object
    {
        public abstract java.lang.Integer getID();

        public abstract string getName();

        public abstract bool evaluate(FieldContainer container, object promptValues);
    }
}
