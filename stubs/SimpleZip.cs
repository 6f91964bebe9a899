// Stand-in for the SimpleZip library's SimpleZip.ExtractZipFile, used by CDG to unpack a karaoke
// .zip. It hands on to System.IO.Compression; password-protected archives are not supported.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace SimpleZip
{
    public class SimpleZip
    {
        /// <summary>
        /// Extracts every file entry of the zip into outFolder (the zip's own folder when empty) and
        /// returns the extracted files' full paths.
        /// </summary>
        public List<string> ExtractZipFile(string zipFile, string password, string outFolder)
        {
            if (!String.IsNullOrEmpty(password))
            {
                throw new NotSupportedException("Password-protected zip files are not supported.");
            }
            string folder = Path.GetFullPath(String.IsNullOrEmpty(outFolder) ? Path.GetDirectoryName(Path.GetFullPath(zipFile)) : outFolder);
            List<string> files = new List<string>();
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    if (entry.Name.Length == 0)
                    {
                        continue;
                    }
                    string path = Path.GetFullPath(Path.Combine(folder, entry.FullName));
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                    files.Add(path);
                }
            }
            return files;
        }
    }
}
