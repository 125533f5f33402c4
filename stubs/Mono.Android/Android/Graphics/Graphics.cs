// Stand-in for Mono.Android's Android.Graphics: colours, fonts, bitmaps and geometry. Nothing is
// drawn: a bitmap holds the bytes it was decoded from and the size read from their header.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public int ToArgb()
        {
            return argb;
        }

        public static bool operator ==(Color a, Color b)
        {
            return a.argb == b.argb;
        }

        public static bool operator !=(Color a, Color b)
        {
            return a.argb != b.argb;
        }

        public override bool Equals(object obj)
        {
            return obj is Color other && other.argb == argb;
        }

        public override int GetHashCode()
        {
            return argb;
        }

        // "#RRGGBB", "#AARRGGBB" or one of the colour names Android knows.
        public static Color ParseColor(string colorString)
        {
            // Android also accepts names such as "grey", "aqua", "navy" or "silver"; here any name
            // not in the list below throws IllegalArgumentException.
            if (colorString.StartsWith("#"))
            {
                long value = Convert.ToInt64(colorString.Substring(1), 16);
                if (colorString.Length == 7)
                    value |= 0xFF000000;
                else if (colorString.Length != 9)
                    throw new Java.Lang.IllegalArgumentException("Unknown color");
                return new Color((int)value);
            }
            switch (colorString.ToLowerInvariant())
            {
                case "black": return new Color(unchecked((int)0xFF000000));
                case "darkgray": return new Color(unchecked((int)0xFF444444));
                case "gray": return new Color(unchecked((int)0xFF888888));
                case "lightgray": return new Color(unchecked((int)0xFFCCCCCC));
                case "white": return new Color(unchecked((int)0xFFFFFFFF));
                case "red": return new Color(unchecked((int)0xFFFF0000));
                case "green": return new Color(unchecked((int)0xFF00FF00));
                case "blue": return new Color(unchecked((int)0xFF0000FF));
                case "yellow": return new Color(unchecked((int)0xFFFFFF00));
                case "cyan": return new Color(unchecked((int)0xFF00FFFF));
                case "magenta": return new Color(unchecked((int)0xFFFF00FF));
                case "transparent": return new Color(0);
            }
            throw new Java.Lang.IllegalArgumentException("Unknown color");
        }

        public override string ToString()
        {
            return "#" + ((uint)argb).ToString("X8");
        }
    }

    public class Typeface : Java.Lang.Object
    {
        internal string AssetPath;

        // The font file must be among the app's assets; its glyphs are not read.
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            if (!mgr.Exists(path))
                throw new Java.Lang.RuntimeException("Font asset not found " + path);
            return new Typeface { AssetPath = path };
        }
    }

    public class Rect : Java.Lang.Object
    {
        public Rect()
        {
        }
    }

    public class Point : Java.Lang.Object
    {
        public Point()
        {
        }

        public int X { get; set; }
        public int Y { get; set; }

        public void Set(int x, int y)
        {
            X = x;
            Y = y;
        }

        public void Offset(int dx, int dy)
        {
            X += dx;
            Y += dy;
        }
    }

    public class Matrix : Java.Lang.Object
    {
        internal float ScaleX = 1, ScaleY = 1;

        public void SetScale(float sx, float sy)
        {
            ScaleX = sx;
            ScaleY = sy;
        }
    }

    public sealed class Bitmap : Java.Lang.Object
    {
        internal byte[] Bytes;

        internal Bitmap(byte[] bytes, int width, int height)
        {
            Bytes = bytes;
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }

        public int ByteCount
        {
            get { return Width * Height * 4; }
        }
    }

    public class BitmapFactory : Java.Lang.Object
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public bool InPurgeable { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeStream(Stream stream)
        {
            return DecodeStream(stream, null, null);
        }

        // Reads the stream to its end. An image whose header gives no size (or no data at all)
        // decodes to null, as on the phone; with InJustDecodeBounds only the size is reported.
        public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts)
        {
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            return Decode(buffer.ToArray(), opts);
        }

        public static Task<Bitmap> DecodeStreamAsync(Stream stream, Rect outPadding, Options opts)
        {
            return Task.Run(() => DecodeStream(stream, outPadding, opts));
        }

        public static Task<Bitmap> DecodeFileAsync(string pathName, Options opts)
        {
            return Task.Run(() => System.IO.File.Exists(pathName) ? Decode(System.IO.File.ReadAllBytes(pathName), opts) : null);
        }

        public static Task<Bitmap> DecodeResourceAsync(Resources res, int id, Options opts)
        {
            return Task.Run(() =>
            {
                // The Resources argument is ignored, and the id is looked up in the current
                // device's package.
                var path = Device.Phone.Current.Package.DrawableFile(id);
                return path != null && !path.EndsWith(".xml") ? Decode(System.IO.File.ReadAllBytes(path), opts) : null;
            });
        }

        internal static Bitmap Decode(byte[] data, Options opts)
        {
            int width, height;
            // Only PNG, GIF, BMP and JPEG headers yield a size, so a WebP image, which Android
            // decodes, gives null here.
            if (!ImageHeader.TryReadSize(data, out width, out height))
            {
                if (opts != null)
                {
                    opts.OutWidth = -1;
                    opts.OutHeight = -1;
                }
                return null;
            }
            // InSampleSize is used as given. For example, 3 on a 300×200 image gives 100×66 here,
            // while Android rounds the sample down to a power of two and decodes at 150×100.
            int sample = opts == null || opts.InSampleSize < 1 ? 1 : opts.InSampleSize;
            if (opts != null)
            {
                opts.OutWidth = Math.Max(1, width / sample);
                opts.OutHeight = Math.Max(1, height / sample);
                if (opts.InJustDecodeBounds)
                    return null;
            }
            return new Bitmap(data, Math.Max(1, width / sample), Math.Max(1, height / sample));
        }
    }

    // Reads the pixel size from a PNG, GIF, BMP or JPEG header.
    static class ImageHeader
    {
        internal static bool TryReadSize(byte[] d, out int width, out int height)
        {
            width = height = 0;
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                width = BigEndian(d, 16);
                height = BigEndian(d, 20);
            }
            else if (d.Length >= 10 && d[0] == 'G' && d[1] == 'I' && d[2] == 'F')
            {
                width = d[6] | d[7] << 8;
                height = d[8] | d[9] << 8;
            }
            else if (d.Length >= 26 && d[0] == 'B' && d[1] == 'M')
            {
                width = BitConverter.ToInt32(d, 18);
                height = Math.Abs(BitConverter.ToInt32(d, 22));
            }
            else if (d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length && d[i] == 0xFF)
                {
                    byte marker = d[i + 1];
                    int length = d[i + 2] << 8 | d[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        height = d[i + 5] << 8 | d[i + 6];
                        width = d[i + 7] << 8 | d[i + 8];
                        break;
                    }
                    i += 2 + length;
                }
            }
            return width > 0 && height > 0;
        }

        static int BigEndian(byte[] d, int i)
        {
            return d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3];
        }
    }
}
