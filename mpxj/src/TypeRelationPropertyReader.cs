/*
 * Sets a sal relation's type by mapping the MPXJ relation type through a RelationTypeFactory built
 * once per reader.
 */
namespace mpxj {
         internal class TypeRelationPropertyReader : RelationPropertyReader {
              private RelationTypeFactory _Factory;

              public TypeRelationPropertyReader() {
                   _Factory = new RelationTypeFactory();
              }

              public override void Read(net.sf.mpxj.Relation aMPXJRelation, sal.Relation aRelation, sal.FinderBag aFinderBag, UniqueIDOffset aUniqueIDOffset) {
                   sal.RelationType relationType = null;

                   net.sf.mpxj.RelationType mpxjRelationType = aMPXJRelation.getType();
                   // Only a null MPXJ type leaves Type null; every other value goes through the
                   // factory and is wrapped in a sal.RelationType.
                   if (mpxjRelationType != null) {
                        relationType = new sal.RelationType(_Factory.Make(mpxjRelationType));
                   }
                   aRelation.Type = relationType;
              }
         }
    }
