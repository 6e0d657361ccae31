namespace sal
{
    public class ResourceBookingType
    {
        private bookingtype.Enumeration _Value;

        public ResourceBookingType(bookingtype.Enumeration aValue)
        {
            _Value = aValue;
        }

        public bookingtype.Enumeration Value
        {
            get { return _Value; }
        }
    }
}
