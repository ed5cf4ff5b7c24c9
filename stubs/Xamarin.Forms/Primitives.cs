// Stand-in for Xamarin.Forms written for this project: colours, geometry, fonts and layout value types.
using System;
using System.Globalization;

namespace Xamarin.Forms
{
    [TypeConverter(typeof(ColorTypeConverter))]
    public readonly struct Color : IEquatable<Color>
    {
        readonly bool isDefault;
        Color(double r, double g, double b, double a, bool isDefault)
        {
            this.isDefault = isDefault;
            R = isDefault ? -1 : Clamp(r); G = isDefault ? -1 : Clamp(g); B = isDefault ? -1 : Clamp(b); A = isDefault ? -1 : Clamp(a);
        }
        public Color(double r, double g, double b, double a) : this(r, g, b, a, false) { }
        public Color(double r, double g, double b) : this(r, g, b, 1) { }
        public Color(double value) : this(value, value, value, 1) { }
        static double Clamp(double v) => v < 0 ? 0 : v > 1 ? 1 : v;

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }
        public bool IsDefault => isDefault;

        public double Luminosity { get { ToHsl(out _, out _, out var l); return l; } }
        public double Hue { get { ToHsl(out var h, out _, out _); return h; } }
        public double Saturation { get { ToHsl(out _, out var s, out _); return s; } }

        void ToHsl(out double h, out double s, out double l)
        {
            double max = Math.Max(R, Math.Max(G, B)), min = Math.Min(R, Math.Min(G, B)), d = max - min;
            l = (max + min) / 2; h = 0; s = 0;
            if (d == 0) return;
            s = l < 0.5 ? d / (max + min) : d / (2 - max - min);
            if (max == R) h = (G - B) / d + (G < B ? 6 : 0); else if (max == G) h = (B - R) / d + 2; else h = (R - G) / d + 4;
            h /= 6;
        }

        public static Color FromHsla(double h, double s, double l, double a = 1)
        {
            if (s == 0) return new Color(l, l, l, a);
            double q = l < 0.5 ? l * (1 + s) : l + s - l * s, p = 2 * l - q;
            double F(double t) { if (t < 0) t += 1; if (t > 1) t -= 1; return t < 1 / 6d ? p + (q - p) * 6 * t : t < 0.5 ? q : t < 2 / 3d ? p + (q - p) * (2 / 3d - t) * 6 : p; }
            return new Color(F(h + 1 / 3d), F(h), F(h - 1 / 3d), a);
        }

        public Color WithLuminosity(double l) => FromHsla(Hue, Saturation, l, A);
        public Color WithHue(double h) => FromHsla(h, Saturation, Luminosity, A);
        public Color WithSaturation(double s) => FromHsla(Hue, s, Luminosity, A);
        public Color AddLuminosity(double delta) => WithLuminosity(Luminosity + delta);
        public Color MultiplyAlpha(double alpha) => new Color(R, G, B, A * alpha);
        public string ToHex() => $"#{(int)(A * 255):X2}{(int)(R * 255):X2}{(int)(G * 255):X2}{(int)(B * 255):X2}";

        public static Color FromRgb(double r, double g, double b) => new Color(r, g, b);
        public static Color FromRgba(double r, double g, double b, double a) => new Color(r, g, b, a);
        public static Color FromRgb(int r, int g, int b) => new Color(r / 255d, g / 255d, b / 255d);
        public static Color FromRgba(int r, int g, int b, int a) => new Color(r / 255d, g / 255d, b / 255d, a / 255d);
        public static Color FromUint(uint argb) => FromRgba((int)(argb >> 16 & 0xff), (int)(argb >> 8 & 0xff), (int)(argb & 0xff), (int)(argb >> 24));

        public static Color FromHex(string hex)
        {
            if (string.IsNullOrEmpty(hex)) return Default;
            var h = hex.Trim().TrimStart('#');
            int V(int i, int n) => int.Parse(n == 1 ? new string(h[i], 2) : h.Substring(i, 2), NumberStyles.HexNumber);
            switch (h.Length)
            {
                case 3: return FromRgb(V(0, 1), V(1, 1), V(2, 1));
                case 4: return FromRgba(V(1, 1), V(2, 1), V(3, 1), V(0, 1));
                case 6: return FromRgb(V(0, 2), V(2, 2), V(4, 2));
                case 8: return FromRgba(V(2, 2), V(4, 2), V(6, 2), V(0, 2));
                default: return Default;
            }
        }

        public static Color Default => new Color(-1, -1, -1, -1, true);
        public static Color Accent { get; internal set; } = FromRgb(0x33, 0x99, 0xff);
        public static readonly Color Transparent = FromRgba(255, 255, 255, 0);
        public static readonly Color White = FromRgb(255, 255, 255);
        public static readonly Color Black = FromRgb(0, 0, 0);
        public static readonly Color Red = FromRgb(255, 0, 0);
        public static readonly Color Green = FromRgb(0, 128, 0);
        public static readonly Color Blue = FromRgb(0, 0, 255);
        public static readonly Color Gray = FromRgb(128, 128, 128);
        public static readonly Color LightGray = FromRgb(211, 211, 211);
        public static readonly Color DarkGray = FromRgb(169, 169, 169);
        public static readonly Color Silver = FromRgb(192, 192, 192);
        public static readonly Color Yellow = FromRgb(255, 255, 0);
        public static readonly Color Orange = FromRgb(255, 165, 0);
        public static readonly Color Purple = FromRgb(128, 0, 128);
        public static readonly Color Navy = FromRgb(0, 0, 128);
        public static readonly Color DodgerBlue = FromRgb(30, 144, 255);
        public static readonly Color BlueViolet = FromRgb(138, 43, 226);
        public static readonly Color LightBlue = FromRgb(173, 216, 230);
        public static readonly Color WhiteSmoke = FromRgb(245, 245, 245);

        public bool Equals(Color other) => isDefault == other.isDefault && R == other.R && G == other.G && B == other.B && A == other.A;
        public override bool Equals(object obj) => obj is Color c && Equals(c);
        public override int GetHashCode() => HashCode.Combine(R, G, B, A, isDefault);
        public static bool operator ==(Color a, Color b) => a.Equals(b);
        public static bool operator !=(Color a, Color b) => !a.Equals(b);
        public override string ToString() => isDefault ? "Default" : ToHex();
    }

    public class ColorTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            value = value?.Trim();
            if (string.IsNullOrEmpty(value)) return Color.Default;
            if (value.StartsWith("#")) return Color.FromHex(value);
            var f = typeof(Color).GetField(value, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
            if (f != null) return f.GetValue(null);
            var p = typeof(Color).GetProperty(value, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
            if (p != null) return p.GetValue(null);
            throw new InvalidOperationException($"Cannot convert \"{value}\" into {typeof(Color)}");
        }
    }

    public abstract class Brush : BindableObject
    {
        public static Brush Default => new SolidColorBrush(Color.Default);
        public static implicit operator Brush(Color color) => new SolidColorBrush(color);
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush() { }
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    [TypeConverter(typeof(ThicknessTypeConverter))]
    public struct Thickness : IEquatable<Thickness>
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize) { }
        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize) { }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public double HorizontalThickness => Left + Right;
        public double VerticalThickness => Top + Bottom;
        public static implicit operator Thickness(double uniformSize) => new Thickness(uniformSize);
        public static implicit operator Thickness(Size size) => new Thickness(size.Width, size.Height);
        public bool Equals(Thickness o) => Left == o.Left && Top == o.Top && Right == o.Right && Bottom == o.Bottom;
        public override bool Equals(object obj) => obj is Thickness t && Equals(t);
        public override int GetHashCode() => HashCode.Combine(Left, Top, Right, Bottom);
        public static bool operator ==(Thickness a, Thickness b) => a.Equals(b);
        public static bool operator !=(Thickness a, Thickness b) => !a.Equals(b);
    }

    public class ThicknessTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var p = Array.ConvertAll(value.Split(','), s => double.Parse(s, CultureInfo.InvariantCulture));
            return p.Length == 1 ? new Thickness(p[0]) : p.Length == 2 ? new Thickness(p[0], p[1]) : new Thickness(p[0], p[1], p[2], p[3]);
        }
    }

    public struct CornerRadius
    {
        public CornerRadius(double uniformRadius) : this(uniformRadius, uniformRadius, uniformRadius, uniformRadius) { }
        public CornerRadius(double topLeft, double topRight, double bottomLeft, double bottomRight) { TopLeft = topLeft; TopRight = topRight; BottomLeft = bottomLeft; BottomRight = bottomRight; }
        public double TopLeft { get; }
        public double TopRight { get; }
        public double BottomLeft { get; }
        public double BottomRight { get; }
        public static implicit operator CornerRadius(double uniformRadius) => new CornerRadius(uniformRadius);
    }

    public enum GridUnitType { Absolute, Star, Auto }

    [TypeConverter(typeof(GridLengthTypeConverter))]
    public struct GridLength
    {
        public static GridLength Auto => new GridLength(1, GridUnitType.Auto);
        public static GridLength Star => new GridLength(1, GridUnitType.Star);
        public GridLength(double value) : this(value, GridUnitType.Absolute) { }
        public GridLength(double value, GridUnitType type) { Value = value; GridUnitType = type; }
        public double Value { get; }
        public GridUnitType GridUnitType { get; }
        public bool IsAbsolute => GridUnitType == GridUnitType.Absolute;
        public bool IsAuto => GridUnitType == GridUnitType.Auto;
        public bool IsStar => GridUnitType == GridUnitType.Star;
        public static implicit operator GridLength(double absoluteValue) => new GridLength(absoluteValue);
        public override string ToString() => $"{Value}.{GridUnitType}";
    }

    public class GridLengthTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            value = value.Trim();
            if (value.Equals("auto", StringComparison.OrdinalIgnoreCase)) return GridLength.Auto;
            if (value.EndsWith("*")) return new GridLength(value.Length == 1 ? 1 : double.Parse(value.TrimEnd('*'), CultureInfo.InvariantCulture), GridUnitType.Star);
            return new GridLength(double.Parse(value, CultureInfo.InvariantCulture));
        }
    }

    public enum LayoutAlignment { Start, Center, End, Fill }

    public struct LayoutOptions
    {
        public LayoutOptions(LayoutAlignment alignment, bool expands) { Alignment = alignment; Expands = expands; }
        public LayoutAlignment Alignment { get; set; }
        public bool Expands { get; set; }
        public static readonly LayoutOptions Start = new LayoutOptions(LayoutAlignment.Start, false);
        public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
        public static readonly LayoutOptions End = new LayoutOptions(LayoutAlignment.End, false);
        public static readonly LayoutOptions Fill = new LayoutOptions(LayoutAlignment.Fill, false);
        public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);
    }

    public struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public static readonly Point Zero = new Point();
        public double Distance(Point other) => Math.Sqrt(Math.Pow(X - other.X, 2) + Math.Pow(Y - other.Y, 2));
        public Point Offset(double dx, double dy) => new Point(X + dx, Y + dy);
        public override string ToString() => $"{{X={X} Y={Y}}}";
    }

    public struct Size
    {
        public Size(double width, double height) { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool IsZero => Width == 0 && Height == 0;
        public static readonly Size Zero = new Size();
        public override string ToString() => $"{{Width={Width} Height={Height}}}";
    }

    [TypeConverter(typeof(RectangleTypeConverter))]
    public struct Rectangle
    {
        public Rectangle(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public Rectangle(Point loc, Size sz) : this(loc.X, loc.Y, sz.Width, sz.Height) { }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left => X;
        public double Top => Y;
        public double Right => X + Width;
        public double Bottom => Y + Height;
        public Point Location => new Point(X, Y);
        public Size Size => new Size(Width, Height);
        public Point Center => new Point(X + Width / 2, Y + Height / 2);
        public static readonly Rectangle Zero = new Rectangle();
        public bool Contains(Point p) => p.X >= X && p.X <= Right && p.Y >= Y && p.Y <= Bottom;
        public bool IntersectsWith(Rectangle r) => !(r.X > Right || r.Right < X || r.Y > Bottom || r.Bottom < Y);
        public static Rectangle FromLTRB(double left, double top, double right, double bottom) => new Rectangle(left, top, right - left, bottom - top);
        public override string ToString() => $"{{X={X} Y={Y} Width={Width} Height={Height}}}";
    }

    public class RectangleTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var p = Array.ConvertAll(value.Split(','), s => s.Trim().Equals("AutoSize", StringComparison.OrdinalIgnoreCase) ? -1 : double.Parse(s, CultureInfo.InvariantCulture));
            return new Rectangle(p[0], p[1], p[2], p[3]);
        }
    }

    public class FontSizeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
            => double.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : Device.GetNamedSize((NamedSize)Enum.Parse(typeof(NamedSize), value, true), (Type)null);
    }

    [Flags] public enum FontAttributes { None = 0, Bold = 1, Italic = 2 }
    public enum NamedSize { Default, Micro, Small, Medium, Large, Body, Header, Title, Subtitle, Caption, Button }
    public enum TextAlignment { Start, Center, End }
    public enum LineBreakMode { NoWrap, WordWrap, CharacterWrap, HeadTruncation, TailTruncation, MiddleTruncation }
    [Flags] public enum TextDecorations { None = 0, Underline = 1, Strikethrough = 2 }
    public enum TextTransform { None, Default, Lowercase, Uppercase }
    public enum TextType { Text, Html }
    public enum Aspect { AspectFit, AspectFill, Fill }
    public enum StackOrientation { Vertical, Horizontal }
    public enum ScrollOrientation { Vertical, Horizontal, Both, Neither }
    public enum ScrollToPosition { MakeVisible, Start, Center, End }
    public enum ScrollBarVisibility { Default, Always, Never }
    public enum ReturnType { Default, Done, Go, Next, Search, Send }
    public enum ClearButtonVisibility { Never, WhileEditing }
    public enum KeyboardType { Default, Text, Numeric, Telephone, Email, Url, Chat, Plain }
    [Flags] public enum KeyboardFlags { None = 0, CapitalizeSentence = 1, Spellcheck = 2, Suggestions = 4, CapitalizeWord = 8, CapitalizeCharacter = 16, CapitalizeNone = 32, All = -1 }

    public struct Font
    {
        public string FontFamily { get; private set; }
        public double FontSize { get; private set; }
        public NamedSize NamedSize { get; private set; }
        public FontAttributes FontAttributes { get; private set; }
        public bool IsDefault => FontFamily == null && FontSize == 0 && NamedSize == NamedSize.Default && FontAttributes == FontAttributes.None;
        public static Font Default => default(Font);
        public static Font OfSize(string name, double size) => new Font { FontFamily = name, FontSize = size };
        public static Font OfSize(string name, NamedSize size) => new Font { FontFamily = name, NamedSize = size };
        public static Font SystemFontOfSize(double size) => new Font { FontSize = size };
        public static Font SystemFontOfSize(NamedSize size) => new Font { NamedSize = size };
        public static Font SystemFontOfSize(double size, FontAttributes attributes) => new Font { FontSize = size, FontAttributes = attributes };
        public static Font SystemFontOfSize(NamedSize size, FontAttributes attributes) => new Font { NamedSize = size, FontAttributes = attributes };
        public static Font BoldSystemFontOfSize(double size) => SystemFontOfSize(size, FontAttributes.Bold);
        public Font WithSize(double size) { var f = this; f.FontSize = size; return f; }
        public Font WithAttributes(FontAttributes attributes) { var f = this; f.FontAttributes = attributes; return f; }
    }

    public sealed class Keyboard
    {
        Keyboard(KeyboardType type, KeyboardFlags flags = KeyboardFlags.None) { Type = type; Flags = flags; }
        public KeyboardType Type { get; }
        public KeyboardFlags Flags { get; }
        public static Keyboard Default { get; } = new Keyboard(KeyboardType.Default);
        public static Keyboard Text { get; } = new Keyboard(KeyboardType.Text);
        public static Keyboard Numeric { get; } = new Keyboard(KeyboardType.Numeric);
        public static Keyboard Telephone { get; } = new Keyboard(KeyboardType.Telephone);
        public static Keyboard Email { get; } = new Keyboard(KeyboardType.Email);
        public static Keyboard Url { get; } = new Keyboard(KeyboardType.Url);
        public static Keyboard Chat { get; } = new Keyboard(KeyboardType.Chat);
        public static Keyboard Plain { get; } = new Keyboard(KeyboardType.Plain);
        public static Keyboard Create(KeyboardFlags flags) => new Keyboard(KeyboardType.Default, flags);
    }
}
