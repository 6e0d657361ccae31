namespace SPAInternal
{
    /// <summary>
    /// How a filter row joins the rows before it.
    /// </summary>
    public enum AndOROperator
    {
        AndOp,
        OrOp
    }
}
