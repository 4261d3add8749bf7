// Stand-in of the Android platform: Android.Graphics (colours, bitmaps, canvas, paint, geometry, typefaces); values are kept, nothing is drawn.
using System;
using Android.Content.Res;

namespace Android.Graphics
{
    /// <summary>
    /// Graphics types here only keep their values, unlike Android: canvases draw nothing, and
    /// bitmaps hold just their size, configuration and mutability, never any pixels.
    /// </summary>
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b) : this(255, r, g, b) { }
        public Color(int a, int r, int g, int b) { argb = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255); }
        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;
        public static Color Rgb(int r, int g, int b) => new Color(r, g, b);
        public static implicit operator int(Color c) => c.argb;
        public static bool operator ==(Color a, Color b) => a.argb == b.argb;
        public static bool operator !=(Color a, Color b) => a.argb != b.argb;
        public override bool Equals(object o) => o is Color c && c.argb == argb;
        public override int GetHashCode() => argb;
        public override string ToString() => "#" + argb.ToString("X8");

        public static Color Transparent => new Color(0);
        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Gray => new Color(unchecked((int)0xFF808080));
        public static Color LightGray => new Color(unchecked((int)0xFFD3D3D3));
        public static Color OrangeRed => new Color(unchecked((int)0xFFFF4500));
    }

    public class Bitmap : Java.Lang.Object
    {
        Bitmap(int width, int height, Config config) { Width = width; Height = height; config0 = config; }
        readonly Config config0;
        public int Width { get; }
        public int Height { get; }
        public bool IsMutable { get; private set; }
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config) { IsMutable = true };
        public Bitmap Copy(Config config, bool isMutable) => new Bitmap(Width, Height, config) { IsMutable = isMutable };
        public Config GetConfig() => config0;

        public sealed class Config : Java.Lang.Object
        {
            Config(string name) { this.name = name; }
            readonly string name;
            public static Config Argb8888 { get; } = new Config("ARGB_8888");
            public override string ToString() => name;
        }
    }

    public static class BitmapFactory
    {
        /// <summary>Reads the width and height of a PNG or JPEG; other bytes give null, as Android does for undecodable data.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            if (data == null || length < 24) return null;
            int At(int i) => data[offset + i];
            // Width and height come from the big-endian IHDR fields at bytes 16 to 23, and JPEG
            // sizes from the first SOF0 or SOF2 marker; no pixels are decoded, and other formats
            // that Android decodes give null here.
            if (At(0) == 0x89 && At(1) == 'P' && At(2) == 'N' && At(3) == 'G')
                return Bitmap.CreateBitmap(At(16) << 24 | At(17) << 16 | At(18) << 8 | At(19), At(20) << 24 | At(21) << 16 | At(22) << 8 | At(23), Bitmap.Config.Argb8888);
            if (At(0) == 0xFF && At(1) == 0xD8)
                for (int i = 2; i + 9 < length; i += 2 + (At(i + 2) << 8 | At(i + 3)))
                    if (At(i) == 0xFF && (At(i + 1) == 0xC0 || At(i + 1) == 0xC2))
                        return Bitmap.CreateBitmap(At(i + 7) << 8 | At(i + 8), At(i + 5) << 8 | At(i + 6), Bitmap.Config.Argb8888);
            return null;
        }
    }

    public class Canvas : Java.Lang.Object
    {
        public Canvas() { }
        public Canvas(Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
        /// <summary>
        /// Drawing calls do nothing and record nothing, while Android paints into the canvas's
        /// bitmap.
        /// </summary>
        public void DrawRect(Rect r, Paint paint) { }
        public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
    }

    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; } = Color.Black;
        public float StrokeWidth { get; set; }
        public bool AntiAlias { get; set; }
        public Style PaintStyle { get; private set; } = Style.Fill;
        public void SetStyle(Style style) { PaintStyle = style; }

        public sealed class Style : Java.Lang.Object
        {
            Style(string name) { this.name = name; }
            readonly string name;
            public static Style Fill { get; } = new Style("FILL");
            public static Style Stroke { get; } = new Style("STROKE");
            public override string ToString() => name;
        }
    }

    public sealed class Rect : Java.Lang.Object
    {
        public Rect() { }
        public Rect(int left, int top, int right, int bottom) { Set(left, top, right, bottom); }
        public int Left, Top, Right, Bottom;
        public void Set(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
    }

    public class Point : Java.Lang.Object
    {
        public Point() { }
        public int X, Y;
    }

    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    public class Typeface : Java.Lang.Object
    {
        Typeface(string name) { this.name = name; }
        readonly string name;
        public static Typeface Default { get; } = new Typeface("default");
        public static Typeface DefaultBold { get; } = new Typeface("default-bold");
        public static Typeface Monospace { get; } = new Typeface("monospace");
        public static Typeface SansSerif { get; } = new Typeface("sans-serif");
        public static Typeface Serif { get; } = new Typeface("serif");
        /// <summary>A font file from the app's assets (it must exist there).</summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path) { mgr.Open(path).Dispose(); return new Typeface(path); }
        public override string ToString() => name;
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; } = new Rect();
        public int Alpha { get; private set; } = 255;
        public void SetBounds(int left, int top, int right, int bottom) { Bounds.Set(left, top, right, bottom); }
        public void SetAlpha(int alpha) { Alpha = alpha; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; }
    }
}
