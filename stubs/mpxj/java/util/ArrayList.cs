// Stand-in for java.util.ArrayList: the list the MPXJ stand-in hands out.
namespace java.util
{
    public class ArrayList : java.lang.Object, List
    {
        private readonly System.Collections.Generic.List<object> m_items = new System.Collections.Generic.List<object>();

        public int size()
        {
            return m_items.Count;
        }

        public object get(int index)
        {
            return m_items[index];
        }

        public bool add(object item)
        {
            m_items.Add(item);
            return true;
        }

        public ListIterator listIterator()
        {
            return new Iterator(this);
        }

        private class Iterator : ListIterator
        {
            private readonly ArrayList m_list;
            private int m_index;

            public Iterator(ArrayList list)
            {
                m_list = list;
            }

            public bool hasNext()
            {
                return m_index < m_list.size();
            }

            public object next()
            {
                return m_list.get(m_index++);
            }
        }
    }
}
