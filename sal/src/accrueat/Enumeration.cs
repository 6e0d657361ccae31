/*
 * Empty base type for accrual values; subclasses such as Prorated and Start differ only by their
 * type.
 */
namespace sal.accrueat
{
    public class Enumeration
    {
    }
}
