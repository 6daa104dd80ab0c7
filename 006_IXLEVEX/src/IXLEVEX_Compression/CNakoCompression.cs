using System;
using System.IO;
using System.IO.Compression;

namespace IXLEVEX_Compression
{
    /// <summary>
    /// Zip archive helpers of the maker's compression library, on System.IO.Compression.
    /// </summary>
    public static class CNakoCompression
    {
        /// <summary>
        /// Extracts every entry of the zip file into sDestination (keeping the folders of the
        /// archive), replacing files that already exist there. Archives with a password are not
        /// supported by System.IO.Compression, so only an empty password is accepted.
        /// </summary>
        public static void ExtractZip(string sZipFile, string sPassword, string sDestination)
        {
            if (!string.IsNullOrEmpty(sPassword))
            {
                throw new NotSupportedException("Password protected zip files can not be extracted.");
            }

            Directory.CreateDirectory(sDestination);
            using (ZipArchive zip = ZipFile.OpenRead(sZipFile))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string sTarget = Path.Combine(sDestination, entry.FullName.Replace('/', Path.DirectorySeparatorChar));
                    if (entry.Name == "")
                    {
                        // A folder entry.
                        Directory.CreateDirectory(sTarget);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
                    entry.ExtractToFile(sTarget, true);
                }
            }
        }
    }
}
