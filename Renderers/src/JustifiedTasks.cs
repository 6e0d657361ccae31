namespace Renderers
{
    /// <summary>
    /// GASP report prototype: changing the justified tasks of a report item.
    /// </summary>
    public class JustifiedTasks : PrototypeDialog
    {
        public JustifiedTasks()
            : base("Justified Tasks", "The tasks justified for this report item would be changed here.")
        {
        }
    }
}
