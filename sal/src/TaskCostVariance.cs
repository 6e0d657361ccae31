/*
 * CalculatedField holding one Double as a task's cost variance, set in the constructor and
 * read-only.
 */
using System;

namespace sal
{
    public class TaskCostVariance : CalculatedField
    {
        private Double _Value;

        public TaskCostVariance(Double aValue)
        {
            _Value = aValue;
        }

        public Double Value
        {
            get { return _Value; }
        }
    }
}
