/*
 * Base for import filters: validates and stores a lowercased extension and a description, matches
 * file names by extension and loads an optional image on first access. Subclasses supply
 * LoadDocument.
 */
using System;
using System.IO;
using Talrovel.Common.Graphics;
using System.Windows.Media;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public abstract class ImportFilter
    {
        private ImageSource _image;

        public abstract void LoadDocument(DocumentBase document, string fileName);

        public string SupportedFileVersion { get; set; }

        public string FileDescription { get; set; }

        public string FileExtension { get; set; }

        protected ImportFilter(string fileExtension, string fileDescription)
        {
            if (string.IsNullOrEmpty(fileExtension))
            {
                throw new ArgumentException("fileExtension is null or empty.", "fileExtension");
            }
            if (string.IsNullOrEmpty(fileDescription))
            {
                throw new ArgumentException("fileDescription is null or empty.", "fileDescription");
            }

            SupportedFileVersion = "1.0";
            FileDescription = fileDescription;
            // Stored lowercased so CanLoadDocument can compare with a plain ==.
            FileExtension = fileExtension.ToLower();
        }

        public virtual bool CanLoadDocument(string fileName)
        {
            // Path.GetExtension keeps the dot, so "Plan.XML" yields ".xml" and matches only a
            // FileExtension given as ".xml".
            return FileExtension == Path.GetExtension(fileName).ToLower();
        }

        public override string ToString()
        {
            return string.Format("{0} V{1} (*{2})", FileDescription, SupportedFileVersion, FileExtension);
        }

        public LazyLoadedImage LazyLoadedImage { get; set; }

        public ImageSource Image
        {
            get
            {
                // Reads LazyLoadedImage once and caches the result; if it yields null the next
                // read tries again, and replacing LazyLoadedImage after a successful read has no
                // effect.
                if (_image == null && LazyLoadedImage != null)
                {
                    _image = LazyLoadedImage.Image;
                }

                return _image;
            }
        }
    }
}
