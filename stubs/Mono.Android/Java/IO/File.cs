// Stand-in for Mono.Android's Java.IO.File: a path name.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        internal readonly string Path;

        public string AbsolutePath
        {
            get { return System.IO.Path.GetFullPath(Path); }
        }
    }
}
