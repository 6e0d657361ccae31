/*
 * Marks a relation as external when MPXJ reports that its target task is an external task.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class IsExternalRelationPropertyReader : RelationPropertyReader
    {
        public override void Read(Relation aMPXJRelation, sal.Relation aRelation, sal.FinderBag aFinderBag, UniqueIDOffset aUniqueIDOffset)
        {
            sal.RelationIsExternal value = null;
            bool b = aMPXJRelation.getTargetTask().getExternalTask();
            // A non-external target leaves IsExternal null rather than false.
            if (b == true)
            {
                value = new sal.RelationIsExternal(true);
            }
            aRelation.IsExternal = value;
        }
    }
}
