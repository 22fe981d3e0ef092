// Stand-in for Android.Graphics and Android.Graphics.Drawables on the console device: Color, and
// Bitmap / Canvas / Paint drawn with SkiaSharp so the app's marker and picture code runs for real.
using System;
using System.Globalization;
using Android.Emulator;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a = 255) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }
        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static Color Argb(int alpha, int red, int green, int blue) => new Color(red, green, blue, alpha);
        public static Color Rgb(int red, int green, int blue) => new Color(red, green, blue);

        public static Color ParseColor(string colorString)
        {
            // Only hex is read here, with or without the '#', and anything else throws
            // FormatException. Android's parseColor also accepts names such as "red" and throws
            // IllegalArgumentException for unknown strings.
            uint v = uint.Parse(colorString.TrimStart('#'), NumberStyles.HexNumber);
            if (colorString.Length == 7) v |= 0xFF000000;
            return new Color((int)(v >> 16) & 0xFF, (int)(v >> 8) & 0xFF, (int)v & 0xFF, (int)(v >> 24) & 0xFF);
        }

        public static Color Transparent => new Color(0, 0, 0, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Black => new Color(0, 0, 0);
        public static Color DarkGray => new Color(68, 68, 68);
        public static Color Wheat => new Color(245, 222, 179);

        internal SKColor ToSk() => new SKColor(R, G, B, A);
        public override string ToString() => "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2");
    }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;
        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
    }

    public class Point : Java.Lang.Object
    {
        public Point(int x, int y) { X = x; Y = y; }
        public int X { get; set; }
        public int Y { get; set; }
        public void Offset(int dx, int dy) { X += dx; Y += dy; }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal readonly SKBitmap Sk;
        internal Bitmap(SKBitmap sk) { Sk = sk; }
        public int Width => Sk.Width;
        public int Height => Sk.Height;
        public Config GetConfig() => Config.Argb8888;
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul));

        /// <summary>
        /// Always writes PNG and returns true, whatever format is passed. Android writes the format
        /// that was asked for.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, System.IO.Stream stream)
        {
            using (var data = Sk.Encode(SKEncodedImageFormat.Png, quality)) data.SaveTo(stream);
            return true;
        }

        public class CompressFormat : Java.Lang.Object
        {
            public static readonly CompressFormat Png = new CompressFormat();
        }
        /// <summary>
        /// isMutable is ignored, so the copy can always be drawn on. Android returns an immutable
        /// bitmap when it is false, and a Canvas rejects such a bitmap.
        /// </summary>
        public Bitmap Copy(Config config, bool isMutable) => new Bitmap(Sk.Copy(SKColorType.Rgba8888));

        public class Config : Java.Lang.Object
        {
            public static readonly Config Argb8888 = new Config();
        }
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// The Resources argument is ignored and no density scaling is done, unlike Android's
        /// decodeResource.
        /// </summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) =>
            new Bitmap(SKBitmap.Decode(Device.Current.DrawablePath(id)));
    }

    [Flags]
    public enum PaintFlags { AntiAlias = 1 }

    public class Paint : Java.Lang.Object
    {
        internal readonly SKPaint Sk = new SKPaint();
        internal readonly SKFont Font = new SKFont();
        public Paint() { }
        public Paint(PaintFlags flags) { Sk.IsAntialias = flags.HasFlag(PaintFlags.AntiAlias); }

        public Color Color { get => new Color(Sk.Color.Red, Sk.Color.Green, Sk.Color.Blue, Sk.Color.Alpha); set => Sk.Color = value.ToSk(); }
        public float TextSize { get => Font.Size; set => Font.Size = value; }
        public void SetStyle(Style style) => Sk.Style = style.Sk;
        public void SetShadowLayer(float radius, float dx, float dy, Color shadowColor) =>
            Sk.ImageFilter = SKImageFilter.CreateDropShadow(dx, dy, radius, radius, shadowColor.ToSk());
        public float Ascent() => Font.Metrics.Ascent;
        public float Descent() => Font.Metrics.Descent;

        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            Font.MeasureText(text.Substring(start, end - start), out SKRect r, Sk);
            bounds.Left = (int)r.Left; bounds.Top = (int)r.Top; bounds.Right = (int)Math.Ceiling(r.Right); bounds.Bottom = (int)Math.Ceiling(r.Bottom);
        }

        public class Style : Java.Lang.Object
        {
            internal readonly SKPaintStyle Sk;
            Style(SKPaintStyle sk) { Sk = sk; }
            public static readonly Style Fill = new Style(SKPaintStyle.Fill);
            public static readonly Style Stroke = new Style(SKPaintStyle.Stroke);
        }
    }

    public class Canvas : Java.Lang.Object
    {
        readonly SKCanvas sk;
        public Canvas(Bitmap bitmap) { sk = new SKCanvas(bitmap.Sk); }
        public void DrawText(string text, float x, float y, Paint paint) { sk.DrawText(text, x, y, SKTextAlign.Left, paint.Font, paint.Sk); sk.Flush(); }
        public void DrawColor(Color color) { sk.Clear(color.ToSk()); sk.Flush(); }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object { }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Android.Graphics.Color color) { Color = color; }
        public Android.Graphics.Color Color { get; }
    }
}
