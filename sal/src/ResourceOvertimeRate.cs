/*
 * Wraps a ResourceRate reference rather than a number. The reference is set in the constructor and
 * exposed through Rate.
 */
namespace sal
{
    public class ResourceOvertimeRate
    {
        private ResourceRate _Rate;

        public ResourceOvertimeRate(ResourceRate aResourceRate)
        {
            _Rate = aResourceRate;
        }

        public ResourceRate Rate
        {
            get
            {
                return _Rate;
            }
        }
    }
}
