/*
 * Plain property bag: a string id, a string name and an untyped data object.
 */
namespace sal
{
    public class FilterItem
    {
        public string FilterId { get; set; }
        public string FilterName { get; set; }
        public object FilterData { get; set; }
    }
}
