/*
 * Base type for readers that copy data from an MPXJ relation onto a sal relation.
 */
using sal;

namespace mpxj
{
    abstract class RelationPropertyReader
    {
        public abstract void Read(net.sf.mpxj.Relation aMPXJRelation, sal.Relation aRelation, FinderBag aFinderBag, UniqueIDOffset aUniqueIDOffset);
    }
}
