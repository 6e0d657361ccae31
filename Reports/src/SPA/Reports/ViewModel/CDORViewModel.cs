/*
 * Plain string holders: MappedField pairs a field name with a column and a value, and EVMethod
 * pairs a field name with a value.
 */
namespace SPA.Reports.ViewModel
{
    public class MappedField
    {
        public string FieldName { get; set; }

        public string Column { get; set; }

        public string Value { get; set; }
    }

    public class EVMethod
    {
        public string FieldName { get; set; }

        public string Value
        {
            get;
            set;
        }
    }
}
