namespace Renderers
{
    /// <summary>
    /// GASP report prototype: choosing the columns the report shows.
    /// </summary>
    public class GASPColumns : PrototypeDialog
    {
        public GASPColumns()
            : base("Columns", "The columns shown in the GASP report would be chosen here.")
        {
        }
    }
}
