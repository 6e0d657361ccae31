namespace sal
{
    /// <summary>
    /// One of a resource's cost rate tables; its rates start empty.
    /// </summary>
    public class CostRateTable
    {
        private Set<CostRate> _Rates;

        public CostRateTable()
        {
            _Rates = new Set<CostRate>();
        }

        public Set<CostRate> Rates
        {
            get { return _Rates; }
        }
    }
}
