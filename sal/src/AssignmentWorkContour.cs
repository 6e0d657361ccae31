namespace sal
{
    /// <summary>
    /// The assignment's work contour as an instance of a class from the workcontour namespace.
    /// </summary>
    public class AssignmentWorkContour
    {
        private workcontour.Enumeration _Value;

        public AssignmentWorkContour(workcontour.Enumeration aValue)
        {
            _Value = aValue;
        }

        public workcontour.Enumeration Value
        {
            get { return _Value; }
        }
    }
}
