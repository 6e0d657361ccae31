/*
 * Converts a relation's lag from MPXJ into a sal time value, passing the amount and its MPXJ units
 * to TimeValueFactory.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class LagRelationPropertyReader : RelationPropertyReader
    {
        /// <summary>
        /// One factory per reader instance, reused for every relation this reader processes.
        /// </summary>
        private TimeValueFactory _Factory;

        public LagRelationPropertyReader()
        {
            _Factory = new TimeValueFactory();
        }

        public override void Read(Relation aMPXJRelation, sal.Relation aRelation, sal.FinderBag aFinderBag, UniqueIDOffset aUniqueIDOffset)
        {
            sal.RelationLag value = null;
            Duration d = aMPXJRelation.getLag();
            if (d != null)
            {
                TimeUnit units = d.getUnits();
                double duration = d.getDuration();
                // A zero lag in any unit, like a missing lag, leaves Lag null; negative lag is
                // kept.
                if (duration != 0)
                {
                    value = new sal.RelationLag(_Factory.Make(duration, units));
                }
            }
            aRelation.Lag = value;
        }
    }
}
