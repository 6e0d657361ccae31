/*
 * Extends the base relation property set by adding the RelationLag and RelationType types to
 * base.Types after the base constructor has run.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal
    class MPXJRelationProperties : sal.RelationProperties
    {

        public
            MPXJRelationProperties() : base()
        {
            // base

            base.Types.Add(typeof(sal.RelationLag));
            base.Types.Add(typeof(sal.RelationType));
        }
    }
}
