/*
 * Author and version strings that the criterion classes return from their Author and Version
 * methods.
 */
namespace SPACriteria
{
    class CriteriaGlobals
    {
        public static string Author = "Belrovel Software";
        public static string CriteriaVersion = "1.0";
    }
}
