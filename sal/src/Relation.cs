/*
 * Mutable record grouping a RelationTask, a RelationType, a RelationLag and a RelationIsExternal
 * wrapper. The parameterless constructor sets nothing, so all four properties are null until
 * assigned. The class does no validation or consistency checks between them, so readers must
 * handle any property still being null.
 */
using System;

namespace sal
{
    public class Relation
    {
        private RelationTask _Task;
        private RelationType _Type;
        private RelationLag _Lag;
        private RelationIsExternal _IsExternal;

        public Relation()
        {
        }

        public RelationTask Task
        {
            get
            {
                return _Task;
            }
            set
            {
                _Task = value;
            }
        }

        public RelationLag Lag
        {
            get
            {
                return _Lag;
            }
            set
            {
                _Lag = value;
            }
        }

        public RelationType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        public RelationIsExternal IsExternal
        {
            get
            {
                return _IsExternal;
            }
            set
            {
                _IsExternal = value;
            }
        }
    }
}
