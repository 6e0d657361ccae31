/*
 * Walks every task of a sal project and rolls its assignments up into task-level overallocation
 * and overtime work. A task is flagged when any assignment's resource has a non-null Overallocated
 * value, and its overtime work is the sum of the assignments' overtime values, rebuilt as an
 * instance of the last overtime value type seen.
 */
using System;
using sal;
using net.sf.mpxj;

namespace mpxj
{
    class OvertimeCalculator
    {
        public void Calculate(sal.Project aProject)
        {
            TimeValueFactory factory = new TimeValueFactory();
            for (TaskIterator iterator = new TaskIterator(aProject); iterator.HasNext; )
            {
                sal.Task t = iterator.Next();
                bool overallocated = false;
                double dblOvertimeWork = 0;
                Type type = null;
                if (t.Assignments != null)
                {
                    foreach (sal.Assignment a in t.Assignments.Value)
                    {
                        // Only whether Overallocated is set is checked, not what it holds.
                        if ((a.Resource != null) && (a.Resource.Value != null) && (a.Resource.Value.Overallocated != null))
                        {
                            overallocated = true;
                        }
                        if (a.OvertimeWork != null)
                        {
                            dblOvertimeWork += a.OvertimeWork.Value.Value;
                            // Overtime values of 2 and 3 give 5, created with the type of the last
                            // assignment that had overtime.
                            type = a.OvertimeWork.Value.GetType();
                        }
                    }
                }
                // Tasks without an overallocated resource keep whatever Overallocated value they
                // already had.
                if (overallocated)
                {
                    t.Overallocated = new TaskOverallocated(overallocated);
                }
                if (type != null)
                {
                    object[] args = { dblOvertimeWork };
                    // CreateInstance needs the type to have a public constructor taking one
                    // double.
                    TimeValue value = (TimeValue)Activator.CreateInstance(type, args);
                    t.OvertimeWork = new TaskOvertimeWork(value);
                }
            }
        }
    }
}
