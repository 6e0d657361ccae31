// Stand-in for java.util.List as IKVM exposes it: raw, items come back as object.
namespace java.util
{
    public interface List
    {
        int size();

        object get(int index);

        ListIterator listIterator();
    }
}
