// Stand-in for MPXJ's NumberHelper: null-safe reads of boxed numbers.
namespace net.sf.mpxj.common
{
    public static class NumberHelper
    {
        public static int getInt(java.lang.Number value)
        {
            return value == null ? 0 : value.intValue();
        }

        public static double getDouble(java.lang.Number value)
        {
            return value == null ? 0 : value.doubleValue();
        }
    }
}
