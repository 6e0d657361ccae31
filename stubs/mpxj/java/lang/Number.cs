// Stand-in for java.lang.Number: a boxed numeric value read through doubleValue() / intValue().
namespace java.lang
{
    public abstract class Number : Object
    {
        public abstract double doubleValue();

        public virtual int intValue()
        {
            return (int)doubleValue();
        }

        public override string ToString()
        {
            return doubleValue().ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
