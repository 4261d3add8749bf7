namespace Telvenor.Core.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// The first maxLength characters of value; shorter values and null come back unchanged.
        /// </summary>
        public static string Truncate(string value, int maxLength)
        {
            if (value == null || value.Length <= maxLength)
                return value;
            return value.Substring(0, maxLength);
        }
    }
}
