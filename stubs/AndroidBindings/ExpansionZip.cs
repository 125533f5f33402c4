// Stand-in for the APK expansion zip reader (System.IO.Compression.Zip): it finds the app's
// expansion files in the device's OBB folder and lists their entries with the place of each
// entry's data inside the file, read with the framework's System.IO.Compression.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;

namespace System.IO.Compression.Zip
{
    public static class ApkExpansionSupport
    {
        public static ExpansionZipFile GetApkExpansionZipFile(Context context, int mainVersion, int patchVersion)
        {
            string package = context.PackageName;
            string folder = context.ObbDir.AbsolutePath;
            var zip = new ExpansionZipFile();
            if (mainVersion > 0)
                zip.AddZipFile(Path.Combine(folder, "main." + mainVersion + "." + package + ".obb"));
            if (patchVersion > 0)
                zip.AddZipFile(Path.Combine(folder, "patch." + patchVersion + "." + package + ".obb"));
            return zip;
        }
    }

    public class ExpansionZipFile
    {
        Dictionary<string, ZipFileEntry> entries = new Dictionary<string, ZipFileEntry>();

        // A patch file's entry replaces the main file's entry of the same name.
        internal void AddZipFile(string path)
        {
            if (!File.Exists(path))
                return;
            using (var file = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (var archive = new ZipArchive(file, ZipArchiveMode.Read, true))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    long offset;
                    // Opening an entry reads its local header, leaving the file at its data.
                    using (entry.Open())
                        offset = file.Position;
                    entries[entry.FullName] = new ZipFileEntry { ZipFileName = path, FileOffset = offset, FileSize = entry.CompressedLength };
                }
            }
        }

        public ZipFileEntry[] GetAllEntries()
        {
            return entries.Values.ToArray();
        }
    }

    public class ZipFileEntry
    {
        public string ZipFileName { get; set; }
        public long FileOffset { get; set; }
        public long FileSize { get; set; }
    }
}
