// Stand-in for Mono.Android's Java.Lang.Runtime and Java.Lang.IRunnable.
namespace Java.Lang
{
    // The process's runtime: the memory the app may use.
    public class Runtime : Object
    {
        static readonly Runtime runtime = new Runtime();

        Runtime()
        {
        }

        public static Runtime GetRuntime()
        {
            return runtime;
        }

        public long MaxMemory()
        {
            return System.GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;
        }
    }

    // Code run by a thread or a tile loader.
    public interface IRunnable : Android.Runtime.IJavaObject
    {
        void Run();
    }
}
