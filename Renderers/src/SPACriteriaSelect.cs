namespace Renderers
{
    /// <summary>
    /// GASP report prototype: adding analyzer criteria to the report.
    /// </summary>
    public class SPACriteriaSelect : PrototypeDialog
    {
        public SPACriteriaSelect()
            : base("Add Criteria", "The analyzer criteria to add to the GASP report would be selected here.")
        {
        }
    }
}
