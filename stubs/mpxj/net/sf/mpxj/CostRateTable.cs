// Stand-in for MPXJ's CostRateTable: a list of CostRateTableEntry, ordered by end date.
namespace net.sf.mpxj
{
    public sealed class CostRateTable : java.util.ArrayList
    {
    }
}
