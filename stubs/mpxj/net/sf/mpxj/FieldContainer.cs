// Stand-in for MPXJ's FieldContainer: the values of a task or resource, kept by field name.
namespace net.sf.mpxj
{
    public abstract class FieldContainer : java.lang.Object
    {
        private readonly System.Collections.Generic.Dictionary<string, object> m_fields = new System.Collections.Generic.Dictionary<string, object>();

        public object getCurrentValue(string field)
        {
            object value;
            return m_fields.TryGetValue(field, out value) ? value : null;
        }

        public void set(string field, object value)
        {
            m_fields[field] = value;
        }

        protected java.lang.Number number(string field)
        {
            return getCurrentValue(field) as java.lang.Number;
        }

        protected java.lang.Integer integer(string field)
        {
            return getCurrentValue(field) as java.lang.Integer;
        }

        protected java.util.Date date(string field)
        {
            return getCurrentValue(field) as java.util.Date;
        }

        protected Duration duration(string field)
        {
            return getCurrentValue(field) as Duration;
        }

        protected string text(string field)
        {
            return getCurrentValue(field) as string;
        }

        protected bool flag(string field)
        {
            object value = getCurrentValue(field);
            return value is bool && (bool)value;
        }
    }
}
