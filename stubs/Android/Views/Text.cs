// Stand-in of the Android platform: Android.Text (spannables, HTML to text, input types, text-changed args) and Android.Text.Style.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Graphics.Drawables;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
        TextVariationUri = 16, TextVariationEmailAddress = 32, TextVariationPersonName = 96, TextVariationPassword = 128,
        NumberVariationPassword = 16, TextFlagMultiLine = 131072,
    }

    [Flags] public enum SpanTypes { ExclusiveExclusive = 33, InclusiveExclusive = 17, InclusiveInclusive = 18, ExclusiveInclusive = 34 }

    public interface ISpanned : Java.Lang.ICharSequence { }
    public interface ISpannable : ISpanned { }

    public class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string text;
        public SpannableString(string source) { text = source ?? ""; }
        /// <summary>Spans kept as (what, start, end).</summary>
        public List<(Java.Lang.Object what, int start, int end)> Spans { get; } = new List<(Java.Lang.Object, int, int)>();
        /// <summary>
        /// The flags are ignored and start and end are not checked against the text; Android's
        /// SpannableString throws IndexOutOfBoundsException for a range outside the text.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) { Spans.Add((what, start, end)); }
        public int Length() => text.Length;
        public override string ToString() => text;
    }

    public static class Html
    {
        /// <summary>The text of the HTML: line breaks for br, p, div and li; tags dropped; entities decoded.</summary>
        public static ISpanned FromHtml(string source)
        {
            // This stub gives plain text with every tag removed and no spans, while Android's
            // Html.FromHtml keeps bold, italics, links and similar markup as spans.
            var s = Regex.Replace(source ?? "", @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</(p|div|h\d)>", "\n\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<li[^>]*>", "\n• ", RegexOptions.IgnoreCase);
            s = WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", ""));
            return new SpannableString(s.Trim());
        }
    }

    public static class TextUtils
    {
        public sealed class TruncateAt : Java.Lang.Object
        {
            TruncateAt(string name) { this.name = name; }
            readonly string name;
            public static TruncateAt End { get; } = new TruncateAt("END");
            public override string ToString() => name;
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
}

namespace Android.Text.Style
{
    public class ImageSpan : Java.Lang.Object
    {
        public ImageSpan(Drawable drawable) { Drawable = drawable; }
        public Drawable Drawable { get; }
    }
}
