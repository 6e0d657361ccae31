namespace sal
{
    /// <summary>
    /// Base of the user-defined fields (Text, Number, Flag, Date, Cost, Duration, Outline Code).
    /// </summary>
    public class CustomField : Field
    {
        public CustomField()
        {
        }
    }
}
