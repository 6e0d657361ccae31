/*
 * CalculatedField holding a task's work contour as a sal.workcontour.Enumeration object, so
 * subclasses such as Bell or Turtle can be stored here.
 */
namespace sal
{
    public class TaskWorkContour : CalculatedField
    {
        private sal.workcontour.Enumeration _Value;

        public TaskWorkContour(sal.workcontour.Enumeration aValue)
        {
            _Value = aValue;
        }

        public sal.workcontour.Enumeration Value
        {
            get { return _Value; }
        }
    }
}
