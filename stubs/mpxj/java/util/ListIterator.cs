// Stand-in for java.util.ListIterator.
namespace java.util
{
    public interface ListIterator
    {
        bool hasNext();

        object next();
    }
}
