// Stand-in for Mono.Android's Android.Content.Res: the app's assets and resources, read from the
// Assets/ and Resources/ folders copied beside the app's assembly.
using System.IO;
using Android.OS;

namespace Android.Content.Res
{
    public sealed class AssetManager : Java.Lang.Object
    {
        readonly string root;

        internal AssetManager(string root)
        {
            this.root = root;
        }

        internal bool Exists(string fileName)
        {
            return File.Exists(Path.Combine(root, fileName));
        }

        public Stream Open(string fileName)
        {
            var path = Path.Combine(root, fileName);
            if (!File.Exists(path))
                throw new Java.IO.FileNotFoundException(fileName);
            return File.OpenRead(path);
        }
    }

    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string name)
                : base(name)
            {
            }
        }

        internal Resources()
        {
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            return Device.Drawables.Load(id);
        }

        public string GetString(int id)
        {
            var package = Device.Phone.Current.Package;
            var value = package.GetString(package.Name("String", id));
            if (value == null)
                throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
            return value;
        }
    }

    // A part of a file: from an offset, for a length.
    public class AssetFileDescriptor : Java.Lang.Object
    {
        readonly ParcelFileDescriptor fd;
        readonly long startOffset;
        readonly long length;

        public AssetFileDescriptor(ParcelFileDescriptor fd, long startOffset, long length)
        {
            this.fd = fd;
            this.startOffset = startOffset;
            this.length = length;
        }

        public Stream CreateInputStream()
        {
            // The whole part is read into memory at once, and a file that ends early gives a
            // shorter stream; on Android the stream reads the region from the file as it is
            // consumed.
            var file = File.OpenRead(fd.Path);
            file.Seek(startOffset, SeekOrigin.Begin);
            var part = new byte[length];
            int read = 0, n;
            while (read < length && (n = file.Read(part, read, (int)(length - read))) > 0)
                read += n;
            file.Dispose();
            return new MemoryStream(part, 0, read);
        }
    }
}
