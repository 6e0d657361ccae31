using System;

namespace SPAInternal
{
    /// <summary>
    /// Random values for sample data, from one shared generator.
    /// </summary>
    public class RandomHelper
    {
        private static readonly Random random = new Random();

        public static bool RandomBool()
        {
            return random.Next(2) == 1;
        }

        /// <summary>
        /// A whole number from min up to, but not including, max.
        /// </summary>
        public static int RandomNumber(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
