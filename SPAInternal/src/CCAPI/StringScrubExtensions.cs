namespace CCAPI
{
    public static class StringScrubExtensions
    {
        /// <summary>
        /// Cuts the text at the first occurrence of the marker, so "page.html#part" scrubbed of
        /// '#' gives "page.html". Text without the marker, or null, comes back unchanged.
        /// </summary>
        public static string Scrub(this string value, char marker)
        {
            if (value == null)
            {
                return null;
            }
            int index = value.IndexOf(marker);
            return index < 0 ? value : value.Substring(0, index);
        }
    }
}
