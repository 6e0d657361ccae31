namespace sal
{
    /// <summary>
    /// Base of the enumeration leaves: each leaf's meaning is its type. DisplayName defaults to the
    /// leaf's class name; Abbreviation is set by the leaves that have one.
    /// </summary>
    public class Enumeration
    {
        private string _DisplayName;
        private string _Abbreviation;

        public virtual string DisplayName
        {
            get { return _DisplayName ?? GetType().Name; }
            set { _DisplayName = value; }
        }

        public string Abbreviation
        {
            get { return _Abbreviation; }
            protected set { _Abbreviation = value; }
        }
    }
}
