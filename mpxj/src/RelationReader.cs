/*
 * Turns one MPXJ relation into two sal relations: a predecessor entry on the task being read and a
 * mirror entry among the related task's successors. The same four property readers fill both
 * entries, and each receives the finder bag and the unique-ID offset.
 */
namespace mpxj
{
    using net.sf.mpxj;
    using sal;
    
    
    internal class RelationReader
    {
        
        private Set<RelationPropertyReader> _PropertyReaders;
        
        public RelationReader()
        {
            _PropertyReaders = new Set<RelationPropertyReader>();
            _PropertyReaders.Add(new TaskRelationPropertyReader());
            _PropertyReaders.Add(new IsExternalRelationPropertyReader());
            _PropertyReaders.Add(new LagRelationPropertyReader());
            _PropertyReaders.Add(new TypeRelationPropertyReader());
        }
        
        public void Read(ProjectFile aMPXJProjectFile, global::sal.Project aProject, net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, global::sal.FinderBag aFinderBag, UniqueIDOffsetModel aUniqueIDOffsetModel, net.sf.mpxj.Relation aMPXJRelation)
        {
            global::sal.Relation relation = new global::sal.Relation();
            foreach (RelationPropertyReader propertyReader in _PropertyReaders)
            {
                propertyReader.Read(aMPXJRelation, relation, aFinderBag, aUniqueIDOffsetModel.UniqueIDOffset);
            }
            // If the readers could not resolve a related task, the relation is dropped and neither
            // task changes.
            if ((relation.Task != null
                        && (relation.Task.Value != null)))
            {
                // The predecessor and successor sets are created only on first use, so a task that
                // gains no relation here is left without them.
                if ((aTask.Predecessors == null))
                {
                    aTask.Predecessors = new TaskPredecessors(new Set<global::sal.Relation>());
                }
                aTask.Predecessors.Value.Add(relation);
                global::sal.Task mpxjSuccessor = relation.Task.Value;
                if ((mpxjSuccessor.Successors == null))
                {
                    mpxjSuccessor.Successors = new TaskSuccessors(new Set<global::sal.Relation>());
                }
                // A second Relation is filled instead of sharing the first. Its Task is
                // overwritten with aTask after the readers run, so it points back at the task
                // being read.
                global::sal.Relation successorRelation = new global::sal.Relation();
                foreach (RelationPropertyReader propertyReader in _PropertyReaders)
                {
                    propertyReader.Read(aMPXJRelation, successorRelation, aFinderBag, aUniqueIDOffsetModel.UniqueIDOffset);
                }
                successorRelation.Task = new RelationTask(aTask);
                mpxjSuccessor.Successors.Value.Add(successorRelation);
            }
        }
    }
}
