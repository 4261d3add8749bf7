/*
 * Applies icon fonts to Android views and caches the typefaces it loads. GetFont looks a name up
 * in the shared FontCache under a lock; on a miss it loads the font from the app's assets and
 * stores it, so later calls reuse one Typeface. MarkAsFontAwesomeIcon and MarkAsGlyphIcon walk a
 * view tree and give each plain TextView the icon text. They then hand it to MarkAsIconContainer
 * to set the loaded typeface. InitStdFonts puts the standard Android typefaces in the same cache
 * under short names.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Views;

using Telvenor.Core.Logging;

namespace labGate_mobile.Android
{
  public class FontManagerAndroid : fenlaNex.Mobile.Fonts.FontManager<Typeface, View>
  {
    /// <summary>
    /// Font names are paths inside the app's assets, so FONTAWESOME is "fonts/FontAwesome.ttf",
    /// which is also its cache key.
    /// </summary>
    private static readonly string ROOT = "fonts/";
    private static readonly string FONTAWESOME = ROOT + "FontAwesome.ttf";
    private static readonly string GLYPHICON = ROOT + "glyphicons.ttf";

    private Context Context;

    private Telvenor.Core.Logging.ILogger Logger = LoggingFactory.GetLogger(typeof(FontManagerAndroid));

    public FontManagerAndroid(Context ctx)
    {
      this.Context = ctx;
    }

    protected override void InitStdFonts()
    {
      lock(FontCache)
      {
        FontCache.Add("Default", Typeface.Default);
        FontCache.Add("DefaultBold", Typeface.DefaultBold);
        FontCache.Add("Monospace", Typeface.Monospace);
        FontCache.Add("SansSerif", Typeface.SansSerif);
        FontCache.Add("Serif", Typeface.Serif);
      }
    }

    public Typeface GetFontAwesome()
    {
      return GetFont(FONTAWESOME);
    }

    public Typeface GetGlyphIcon()
    {
      return GetFont(GLYPHICON);
    }

    public override Typeface GetFont(string fontname)
    {
      Typeface tf = null;
      lock(FontCache)
      {
        // A miss leaves tf null, which sends control to the asset load below.
        FontCache.TryGetValue(fontname, out tf);
        if(null == tf)
        {
          try
          {
            tf = Typeface.CreateFromAsset(Context.Assets, fontname);
          }
          catch(Exception)
          {
            // A failed load is not cached, so the next call for the same name tries the asset
            // again.
            return null;
          }
          FontCache.Add(fontname, tf);
        }
      }
      return tf;
    }

    public void MarkAsFontAwesomeIcon(View view, string iconText)
    {
      MarkAsFontIcon(view, iconText, FONTAWESOME);
    }

    public void MarkAsGlyphIcon(View view, string iconText)
    {
      MarkAsFontIcon(view, iconText, GLYPHICON);
    }

    private void MarkAsFontIcon(View view, string iconText, string fontname)
    {
      // Any ViewGroup, including subclasses such as LinearLayout or FrameLayout, is walked.
      if(view is ViewGroup)
      {
        ViewGroup vg = (ViewGroup)view;

        int cnt = vg.ChildCount;
        for(int idx = 0; idx < cnt; idx++)
        {
          View childView = vg.GetChildAt(idx);
          MarkAsFontIcon(childView, iconText, fontname);
        }
      }
      else if(view.GetType() == typeof(global::Android.Widget.TextView))
      {
        Typeface tf = GetFont(fontname);
        Logger.Debug("MarkAsFontIcon (TextView) " + view.ToString() + " " + iconText + " " + fontname + " " + (tf == null ? "null" : tf.ToString()));
        global::Android.Widget.TextView tv = (global::Android.Widget.TextView)view;
        // Every backslash becomes "&#"; the result is parsed as HTML so the reference becomes the glyph.
        tv.TextFormatted = global::Android.Text.Html.FromHtml(iconText.Replace("\\", "&#"));
        MarkAsIconContainer(tv, tf);
      }
    }

    public override void MarkAsIconContainer(View view, Typeface font = null)
    {
      if(view is ViewGroup)
      {
        ViewGroup vg = (ViewGroup)view;

        int cnt = vg.ChildCount;
        for(int idx = 0; idx < cnt; idx++)
        {
          View childView = vg.GetChildAt(idx);
          MarkAsIconContainer(childView, font);
        }
      }
      else if(view.GetType() == typeof(global::Android.Widget.TextView))
      {
        global::Android.Widget.TextView tv = (global::Android.Widget.TextView)view;
        // The font is set as given, including null, which is both the parameter's default and what
        // GetFont returns when the asset could not be loaded.
        tv.Typeface = font;
      }
    }
  }
}
