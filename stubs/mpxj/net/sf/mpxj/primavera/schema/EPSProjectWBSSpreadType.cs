// Stand-in for MPXJ's generated Primavera schema type for an EPS, project or WBS spread.
namespace net.sf.mpxj.primavera.schema
{
    public class EPSProjectWBSSpreadType : java.lang.Object
    {
    }
}
