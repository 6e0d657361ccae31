/*
 * Accrual value that carries no data and is recognised by its type alone.
 */
namespace sal.accrueat
{
    public class Prorated : Enumeration
    {
    }
}
