namespace sal
{
    /// <summary>
    /// The text of an error raised while reading: the class and method it came from, then the
    /// message.
    /// </summary>
    public class ExceptionMessage
    {
        private string _Value;

        public ExceptionMessage(string aSourceClass, string aSourceMethod, string aMessage)
        {
            _Value = string.Format("{0}.{1}: {2}", aSourceClass, aSourceMethod, aMessage);
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
