// Stand-in for MPXJ's MPXJException: a project file could not be read.
namespace net.sf.mpxj
{
    public class MPXJException : System.Exception
    {
        public MPXJException(string message, System.Exception cause)
            : base(message, cause)
        {
        }
    }
}
