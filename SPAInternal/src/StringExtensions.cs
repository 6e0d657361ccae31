namespace SPAInternal
{
    public static class StringExtensions
    {
        /// <summary>
        /// Keeps at most maxLength characters; a null or shorter string comes back unchanged.
        /// </summary>
        public static string Truncate(this string value, int maxLength)
        {
            if (value == null || value.Length <= maxLength)
            {
                return value;
            }
            return value.Substring(0, maxLength);
        }
    }
}
