// Stand-in for java.lang.Object as IKVM exposes it: the base of the Java types, with toString().
namespace java.lang
{
    public class Object
    {
        public virtual string toString()
        {
            return ToString();
        }
    }
}
