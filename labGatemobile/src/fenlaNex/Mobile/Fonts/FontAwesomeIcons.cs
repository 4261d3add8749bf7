namespace fenlaNex.Mobile.Fonts
{
    /// <summary>
    /// FontAwesome glyph codes; the font manager turns the leading backslash into "&#".
    /// </summary>
    public static class FontAwesomeIcons
    {
        /// <summary>fa-table</summary>
        public const string FACumResult = "\\xf0ce;";
    }
}
