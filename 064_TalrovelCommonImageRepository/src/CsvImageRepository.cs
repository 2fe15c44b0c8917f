/*
 * Keeps images as files under the repository path, plus an in-memory index that maps each article
 * to its file's relative path and is loaded from the index file on first use. Put writes the image
 * and appends an index row, the Clear methods delete files and rewrite or remove the index, and
 * Get reads through the index. All of these run under one lock, which also covers every use of the
 * Index getter. Dispose drops the in-memory index, so the next call loads it from disk again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Common.ImageRepository.Contracts;

namespace Talrovel.Common.ImageRepository
{
    /// <summary>
    /// Local image store in a folder: each image is a file in a folder per manufacturer, and the
    /// index file "images.csv" (Manufacturer;ArticleNumber;File, values escaped) lists them. An
    /// empty path stands for no local store: nothing is found and nothing is kept.
    /// </summary>
    public class CsvImageRepository : IReadableImageRepository, IWriteableImageRepository, IDisposable
    {
        public const string IndexFileName = "images.csv";
        private const string Header = "Manufacturer;ArticleNumber;File";

        private readonly string _repositoryPath;
        private readonly object _lock = new object();
        /// <summary>
        /// Null until Index first reads it, and again after Dispose.
        /// </summary>
        private Dictionary<ArticleLink, string> _index;

        public CsvImageRepository(string repositoryPath)
        {
            _repositoryPath = repositoryPath;
        }

        private bool HasStore => !string.IsNullOrEmpty(_repositoryPath);

        private string IndexFilePath => Path.Combine(_repositoryPath, IndexFileName);

        public BinaryImage Get(ArticleLink articleLink)
        {
            if (!HasStore)
                return null;
            lock (_lock)
            {
                if (!Index.TryGetValue(articleLink, out var file))
                    return null;
                var path = Path.Combine(_repositoryPath, file);
                return File.Exists(path) ? new BinaryImage(File.ReadAllBytes(path)) : null;
            }
        }

        public void Put(BinaryImage binaryImage, ArticleLink articleLink)
        {
            if (!HasStore)
                return;
            lock (_lock)
            {
                // Escaping keeps characters such as ';' or '/' out of folder names and index
                // values: a manufacturer "A;B" becomes the folder "A%3BB".
                var manufacturer = Uri.EscapeDataString(articleLink.ManufacturerId);
                var file = Path.Combine(manufacturer, Uri.EscapeDataString(articleLink.ArticleNumber));
                // WriteAllBytes does not create folders, so the manufacturer folder is made first.
                Directory.CreateDirectory(Path.Combine(_repositoryPath, manufacturer));
                // The bytes are written even for an article already indexed, so a repeated Put
                // replaces the image without adding a second row.
                File.WriteAllBytes(Path.Combine(_repositoryPath, file), binaryImage.Bytes);
                if (Index.ContainsKey(articleLink))
                    return;
                Index.Add(articleLink, file);
                // The file value is escaped a second time because it contains the path separator;
                // reading unescapes each value once and gets back the relative path.
                var row = string.Join(";", manufacturer, Uri.EscapeDataString(articleLink.ArticleNumber), Uri.EscapeDataString(file)) + Environment.NewLine;
                // The header is written only when the index file is new, because Index skips the
                // first line of the file.
                File.AppendAllText(IndexFilePath, File.Exists(IndexFilePath) ? row : Header + Environment.NewLine + row, Encoding.UTF8);
            }
        }

        public void Clear()
        {
            if (!HasStore)
                return;
            lock (_lock)
            {
                // Deletes every subfolder of the repository path, not only the folders listed in
                // the index.
                foreach (var directory in Directory.Exists(_repositoryPath) ? Directory.GetDirectories(_repositoryPath) : new string[0])
                    Directory.Delete(directory, true);
                if (File.Exists(IndexFilePath))
                    File.Delete(IndexFilePath);
                // Set to an empty index rather than null, so the deleted file is not read again.
                _index = new Dictionary<ArticleLink, string>();
            }
        }

        public void Clear(string manufacturerId)
        {
            if (!HasStore)
                return;
            lock (_lock)
            {
                // Reading Index loads the rows from disk if needed, before the folder is deleted;
                // manufacturer ids are compared ordinally and case-sensitively.
                var kept = Index.Where(entry => entry.Key.ManufacturerId != manufacturerId).ToList();
                var directory = Path.Combine(_repositoryPath, Uri.EscapeDataString(manufacturerId));
                if (Directory.Exists(directory))
                    Directory.Delete(directory, true);
                _index = kept.ToDictionary(entry => entry.Key, entry => entry.Value);
                // Rewrites the index file from the kept rows, header first, in the same escaped
                // form that Put appends.
                File.WriteAllLines(IndexFilePath, new[] { Header }.Concat(kept.Select(entry => string.Join(";",
                    Uri.EscapeDataString(entry.Key.ManufacturerId), Uri.EscapeDataString(entry.Key.ArticleNumber), Uri.EscapeDataString(entry.Value)))), Encoding.UTF8);
            }
        }

        /// <summary>
        /// Lets go of the loaded index; a later call reads the index file again.
        /// </summary>
        public void Dispose()
        {
            lock (_lock)
            {
                _index = null;
            }
        }

        /// <summary>
        /// Read once from the index file; rows that do not have three values are skipped.
        /// </summary>
        private Dictionary<ArticleLink, string> Index
        {
            get
            {
                if (_index != null)
                    return _index;
                _index = new Dictionary<ArticleLink, string>();
                if (File.Exists(IndexFilePath))
                {
                    foreach (var line in File.ReadAllLines(IndexFilePath, Encoding.UTF8).Skip(1))
                    {
                        var values = line.Split(';');
                        if (values.Length != 3)
                            continue;
                        // Values are escaped, so ';' can only be a separator; a later row for the
                        // same article overwrites an earlier one.
                        _index[new ArticleLink(Uri.UnescapeDataString(values[0]), Uri.UnescapeDataString(values[1]))] = Uri.UnescapeDataString(values[2]);
                    }
                }
                return _index;
            }
        }
    }
}
