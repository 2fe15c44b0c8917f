/*
 * Wraps SharpZipLib to build, extend, inspect and unpack the archive whose path is held in
 * ZipFileName. CreateZipFile maps each distinct input path to PathToZipRoot, the prefix removed to
 * form entry names. Files reported as open are swapped for copies in a temporary folder, directory
 * entries are written first and then file entries with their data, and the temporary folder is
 * deleted at the end. Archives are written with UTF-8 names and without Zip64. When reading,
 * GetZipFileEncoding first guesses the encoding of the entry names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Common.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Talrovel.Studio.Engine.Services.Persistence
{
    /// <summary>
    /// Two zip entries count as equal when their names match; this keeps directory entries unique.
    /// </summary>
    public class ZipEntryEqualityComparer : IEqualityComparer<ZipEntry>
    {
        #region Implementation of IEqualityComparer<in ZipEntry>

        public bool Equals(ZipEntry x, ZipEntry y)
        {
            return x.Name == y.Name;
        }

        public int GetHashCode(ZipEntry obj)
        {
            return obj.GetHashCode();
        }
        #endregion
    }
    public class ZipFile
    {
        public const String DefaultFileExtension = ".zip";
        public string ZipFileName { get; set; }

        public string PathToZipRoot { get; set; }

        #region Constructors (2) 

        public ZipFile(string zipFileName)
        {
            ZipFileName = zipFileName;
        }

        public ZipFile(string zipFileName, string zipRootPath) : this(zipFileName)
        {
            PathToZipRoot = zipRootPath;
        }
        #endregion Constructors

        #region Methods (1) 
        
        public void AddToZip(string fullFileName, string pathInZip)
        {
            // The archive must already exist, because it is opened for update. Names are written
            // as UTF-8 whatever encoding the archive used before, and BeginUpdate and CommitUpdate
            // wrap the single Add.
            using (var zipFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(ZipFileName, StringCodec.FromEncoding(Encoding.UTF8)) {UseZip64 = UseZip64.Off})
            {
                zipFile.BeginUpdate();
                zipFile.Add(fullFileName, pathInZip);
                zipFile.CommitUpdate();
            }
        }

        /// <summary>
        /// PathToZipRoot must be set, since every entry name is built by removing it from a path.
        /// Repeated paths are dropped, a directory in filesList yields only its own directory
        /// entry, and a path that is neither a file nor a directory is skipped.
        /// </summary>
        public FileInfo CreateZipFile(IEnumerable<string> filesList, bool ignoreErrors = false)
        {
            string tempDirectory = CreateTemporaryDirectory();
            try
            {
                var docsToZip = GetDocumentsToZip(filesList, tempDirectory);
                using (var s =
                    new ZipOutputStream(File.Create(ZipFileName), StringCodec.FromEncoding(Encoding.UTF8)) { UseZip64 = UseZip64.Off })
                {
                    //Zuerst die Ordner schreiben:
                    foreach (var ze in CreateZipEntryDirectories(docsToZip))
                    {
                        s.PutNextEntry(ze);
                    }
                    // Directories fail File.Exists, so this pass writes regular files only.
                    var existingFiles = docsToZip.Keys.Where(File.Exists);
                    foreach (var file in existingFiles)
                    {
                        AddToZipOutputStream(s, file, docsToZip[file], ignoreErrors);
                        // The entry header must be written before its data is copied; if the
                        // header was skipped under ignoreErrors, the file is left out.
                    }
                }
            }
            finally
            {
                if (Directory.Exists(tempDirectory))
                {
                    // The temporary folder is removed even when zipping throws, so copies of open
                    // files are cleaned up.
                    Directory.Delete(tempDirectory, true);
                }
            }
           
            return new FileInfo(ZipFileName);
        }

        public void ExtractFromZip(string targetDirectory)
        {
            // The name encoding is guessed first so that entry names stored in an older code page
            // extract with the right characters.
            var encoding = ZipFile.GetZipFileEncoding(ZipFileName);
            var fastZip = new FastZip
            {
                RestoreDateTimeOnExtract = true,
                StringCodec = StringCodec.FromEncoding(encoding)
            };

            fastZip.ExtractZip(ZipFileName, targetDirectory, null);
        }
        #endregion Methods 
    

    #region Private methods

        private void AddEmptyDirectories(List<ZipEntry> zipEntryDirectories, DirectoryInfo di)
        {
            // Example with PathToZipRoot C:\Proj: C:\Proj\Docs\Sub gives \Docs\Sub/, then
            // Docs\Sub/, then Docs/Sub/. The trailing slash is what marks a zip directory entry.
            // Replace removes the root wherever it occurs in the path, not only at the start.
            var entry = new ZipEntry((di.FullName.Replace(PathToZipRoot, "") + "/").TrimStart('\\').Replace('\\', '/'))
            {
                ExternalFileAttributes = (int)di.Attributes
            };
            if (!zipEntryDirectories.Contains(entry, new ZipEntryEqualityComparer()))
            {
                zipEntryDirectories.Add(entry);
            }
        }

        private void AddToZipOutputStream(ZipOutputStream zipStream, string fileName, string zipRootPath, bool ignoreErrors)
        {
            bool entryWritten = false;
            try
            {
                // CleanName turns the rest of the path into a zip name with forward slashes and no
                // leading separator; C:\Proj\Docs\a.txt under C:\Proj becomes Docs/a.txt.
                var entry = new ZipEntry(ZipEntry.CleanName(fileName.Replace(zipRootPath, "")))
                            {
                                DateTime = File.GetLastWriteTime(fileName)
                            };

                zipStream.PutNextEntry(entry);
                entryWritten = true;
            }
            catch
            {
                if (!ignoreErrors)
                    throw;
            }
            if (entryWritten)
            {
                AddZipOutputStreamToFile(zipStream, fileName);
            }
        }

        private void AddZipOutputStreamToFile(ZipOutputStream zipStream, string fileName)
        {
            using (var fs = File.OpenRead(fileName))
            {
                fs.CopyTo(zipStream);
            }
        }

        private string CreateTemporaryCopy(KeyValuePair<string, string> file, string temporaryDirectory)
        {
            // The relative part is computed the same way as an entry name, so a copy at
            // temp\Docs\a.txt later gets the entry name Docs/a.txt, just as the original would
            // have.
            string trimmedKey = TrimLeadingDirectorySeparator(file);
            var finalTempFile = Path.Combine(temporaryDirectory, trimmedKey);
            // A subfolder is created only when the relative path has a separator after its first
            // character; the copy overwrites any earlier copy with the same name.
            if (trimmedKey.IndexOf("\\", StringComparison.InvariantCulture) > 0 && !Directory.Exists(Path.GetDirectoryName(finalTempFile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(finalTempFile));
            }
            File.Copy(file.Key, finalTempFile, true);
            return finalTempFile;
        }

        private IEnumerable<ZipEntry> CreateZipEntryDirectories(Dictionary<string, string> files)
        {
            var zipEntryDirectories = new List<ZipEntry>();
            //Zuerst die vorhandenen Ordner aufrufen:
            foreach (var file in files)
            {
                if (Directory.Exists(file.Key))
                {
                    var di = new DirectoryInfo(file.Key);
                    // The root folder itself gets no entry, since its name would reduce to a bare
                    // slash.
                    if (file.Value != di.FullName)
                    {
                        AddEmptyDirectories(zipEntryDirectories, di);
                    }
                }
            }
            return zipEntryDirectories;
        }

        private Dictionary<string, string> GetDocumentsToZip(IEnumerable<string> files, string temporaryDirectory)
        {
            // Distinct stops ToDictionary from throwing on repeated paths. It compares
            // case-sensitively, so two paths that differ only in case both remain.
            var docsToZip = files.Distinct().ToDictionary(doc => doc, doc => PathToZipRoot);
            return ReplaceOpenedDocumentsWithTempFileCopies(docsToZip, temporaryDirectory);
        }

        private Dictionary<string, string> ReplaceOpenedDocumentsWithTempFileCopies(Dictionary<string, string> docsToZip, string temporaryDirectory)
        {
            // Replacements are collected first and applied afterwards, because changing a
            // dictionary while enumerating it throws.
            var copiesToAdd = new Dictionary<string, string>();
            foreach (var file in docsToZip)
            {
                //Feststellen ob die Datei offen (fremd gelockt) ist:
                if (FileIOHelper.IsFileOpened(file.Key) && !Directory.Exists(file.Key))
                {
                    var finalTempFile = CreateTemporaryCopy(file, temporaryDirectory);
                    copiesToAdd.Add(file.Key, finalTempFile);
                }
            }

            foreach (var replacement in copiesToAdd)
            {
                docsToZip.Remove(replacement.Key);
                // The copy is keyed by its temporary path, with the temporary folder as its root,
                // so its entry name matches the original's relative path.
                docsToZip.Add(replacement.Value, temporaryDirectory);
            }
            return docsToZip;
        }

        private string CreateTemporaryDirectory()
        {
            // A random name under the temp path gives each call a folder of its own.
            string tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempDirectory);
            return tempDirectory;
        }

        private string TrimLeadingDirectorySeparator(KeyValuePair<string, string> file)
        {
            var trimmedKey = file.Key.Replace(file.Value, "").TrimStart(Path.DirectorySeparatorChar);
            return trimmedKey;
        }
        #endregion

        #region public functions

        public static Encoding GetZipFileEncoding(string zipFilename)
        {
            using (var z = new ICSharpCode.SharpZipLib.Zip.ZipFile(zipFilename, (StringCodec)null))
            {
                // An archive whose entries all carry the Unicode flag, or one with no entries at
                // all, is read as UTF-8.
                if (z.Cast<ZipEntry>().All(e => e.IsUnicodeText))
                    return Encoding.UTF8;
            }

            // The code pages are tried in this order. The first one that decodes every name
            // without a replacement character or a control character wins; if none does, UTF-8 is
            // returned.
            foreach (var encoding in new[] { Encoding.GetEncoding("windows-1252"), Encoding.GetEncoding("ibm850"), Encoding.GetEncoding("ibm437") })
            {
                using (var z = new ICSharpCode.SharpZipLib.Zip.ZipFile(zipFilename, StringCodec.FromEncoding(encoding)))
                {
                    var names = z.Cast<ZipEntry>().Select(e => e.Name);
                    if (names.All(n => !n.Contains('�') && n.All(c => !char.IsControl(c))))
                        return encoding;
                }
            }
            return Encoding.UTF8;
        }

        /// <summary>
        /// Returns the longest filename (including path) of all entries within the zipfile.
        /// It's not always the longest file itself, since there can be a short filename but a long filepath.
        /// </summary>
        /// <returns>Returns a path string</returns>
        public string LongestEntry()
        {
            var encoding = GetZipFileEncoding(ZipFileName);
            using (var zipFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(ZipFileName, StringCodec.FromEncoding(encoding)))
            {
                var enumerator = zipFile.GetEnumerator();
                var currentLength = 0;
                var currentLongestValue = String.Empty;
                while (enumerator.MoveNext())
                {
                    // The length counted is the entry's full stored name, including folders and
                    // any trailing slash. When two lengths are equal, the first entry found is
                    // kept, and an empty archive gives an empty string.
                    var length = enumerator.Current.ToString().Length;
                    if (length > currentLength)
                    {
                        currentLength = length;
                        currentLongestValue = enumerator.Current.ToString();
                    }
                }
                // Example: Docs/Sub/ becomes Docs\Sub.
                return currentLongestValue.Replace('/', '\\').TrimEnd(new char[] {'\\'});
            }
        }
        #endregion
    }
}
