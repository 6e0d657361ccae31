/*
 * Author and version strings returned by the criteria classes' Author and Version methods.
 */
namespace MIVEVAN
{
    public class Globals
    {
        public static string Author = "Northwind Analytics";
        public static string Version = "1.0";
    }
}
