/*
 * Copies baseline 6 work from the MPXJ resource to the sal resource, turning the MPXJ duration's
 * amount and unit into a sal time value through a factory built once per reader.
 */
using net.sf.mpxj;

namespace mpxj
{
    class Baseline6WorkResourcePropertyReader : ResourcePropertyReader
    {
        /// <summary>
        /// Created in the constructor and reused by every Read call on this instance.
        /// </summary>
        private TimeValueFactory _Factory = null;

        public Baseline6WorkResourcePropertyReader()
            : base()
        {
            _Factory = new TimeValueFactory();
        }

        public override void Read(
            Resource aMPXJResource,
            sal.Resource aResource,
            ProjectFile aMPXJProjectFile,
            sal.Project aProject,
            sal.FinderBag aFinderBag)
        {
            sal.ResourceBaseline6Work sALResourceBaseline6Work = null;
            net.sf.mpxj.Duration mPXJBaselineWork = aMPXJResource.getBaselineWork(6);
            if (mPXJBaselineWork != null)
            {
                net.sf.mpxj.TimeUnit mPXJDurationUnit = mPXJBaselineWork.getUnits();
                double mPXJDurationDuration = mPXJBaselineWork.getDuration();
                // Zero work counts as absent whatever its unit, so 0 hours and 0 days both give
                // null.
                if (mPXJDurationDuration != 0)
                {
                    sALResourceBaseline6Work = new sal.ResourceBaseline6Work(_Factory.Make(mPXJDurationDuration, mPXJDurationUnit));
                }
            }
            // Assigned in every case, so absent or zero work clears an earlier value.
            aResource.Baseline6Work = sALResourceBaseline6Work;
        }
    }
}
