namespace sal
{
    /// <summary>
    /// Base of every task and resource field holder; the holders carry their own value.
    /// </summary>
    public class Field
    {
        public Field()
        {
        }
    }
}
