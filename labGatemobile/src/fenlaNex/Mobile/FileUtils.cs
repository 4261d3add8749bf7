namespace fenlaNex.Mobile
{
    public static class FileUtils
    {
        /// <summary>
        /// Replace all not usable chars of given filename
        /// </summary>
        /// <returns>The filename with all not usable chars replaced.</returns>
        /// <param name="filename">Filename.</param>
        public static string ReplaceNotUsableChars(string filename)
        {
            // Dots are replaced too, so "report.pdf" becomes "report_pdf"; a null filename throws.
            char[] toreplace = {'?', '*', '<', '>', '.', ',', '\\', '+', ':', '=', '/', '"', ';', '[', ']', '|'};
            string retVal = filename;
            foreach (char item in toreplace)
            {
                retVal =  retVal.Replace(item, '_');
            }

            // Remove all doublicated underscore
            while (retVal.IndexOf("__") > -1)
            {
                // Repeats until no double underscore is left, so "a?*b" becomes "a__b" and then
                // "a_b".
                retVal = retVal.Replace("__", "_");
            }

            return retVal;
        }
    }
}
