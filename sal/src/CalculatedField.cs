namespace sal
{
    /// <summary>
    /// Base of the fields the schedule itself fills in.
    /// </summary>
    public class CalculatedField : Field
    {
        public CalculatedField()
        {
        }
    }
}
