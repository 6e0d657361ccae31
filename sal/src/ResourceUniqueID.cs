/*
 * Wraps the int id that ResourceFinder uses as its dictionary key. It is set once and read through
 * Value.
 */
namespace sal
{
    public class ResourceUniqueID
    {
        private int _Value;

        public ResourceUniqueID(int aResourceUniqueID)
        {
            _Value = aResourceUniqueID;
        }

        public int Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
