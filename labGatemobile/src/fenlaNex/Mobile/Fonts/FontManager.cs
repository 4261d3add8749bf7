using System.Collections.Generic;

namespace fenlaNex.Mobile.Fonts
{
    /// <summary>
    /// Platform independent font cache; the platform class loads the fonts and marks its views.
    /// </summary>
    public abstract class FontManager<TFont, TView> where TFont : class
    {
        protected IDictionary<string, TFont> FontCache { get; private set; }

        protected FontManager()
        {
            FontCache = new Dictionary<string, TFont>();
            // Once per cache, before any lookup.
            InitStdFonts();
        }

        protected abstract void InitStdFonts();

        public abstract TFont GetFont(string fontname);

        public abstract void MarkAsIconContainer(TView view, TFont font = null);
    }
}
