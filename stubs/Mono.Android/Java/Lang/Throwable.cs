// Stand-in for Mono.Android's Java exception types: Java.Lang.Throwable derives from
// System.Exception, so a Java exception can be caught either way.
namespace Java.Lang
{
    public partial class Throwable : System.Exception
    {
        /// <summary>
        /// Unlike Mono.Android's Throwable, this one is no IJavaObject: it has no Java peer or
        /// handle, only the System.Exception message.
        /// </summary>
        public Throwable()
        {
        }

        public Throwable(string message)
            : base(message)
        {
        }
    }

    public partial class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message)
            : base(message)
        {
        }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message)
            : base(message)
        {
        }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message)
            : base(message)
        {
        }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message)
            : base(message)
        {
        }
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException(string message)
            : base(message)
        {
        }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message)
            : base(message)
        {
        }
    }
}
