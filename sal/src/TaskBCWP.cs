/*
 * CalculatedField holding one Double as a task's BCWP value, fixed at construction.
 */
using System;

namespace sal
{
    public class TaskBCWP : CalculatedField
    {
        private Double _Value;

        public TaskBCWP(Double aValue)
        {
            _Value = aValue;
        }

        public Double Value
        {
            get { return _Value; }
        }
    }
}
