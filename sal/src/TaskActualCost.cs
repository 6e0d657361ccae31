/*
 * CalculatedField holding one Double as a task's actual cost, set in the constructor and
 * read-only.
 */
using System;

namespace sal
{
    public class TaskActualCost : CalculatedField
    {
        private Double _Value;

        public TaskActualCost(Double aValue)
        {
            _Value = aValue;
        }

        public Double Value
        {
            get { return _Value; }
        }
    }
}
