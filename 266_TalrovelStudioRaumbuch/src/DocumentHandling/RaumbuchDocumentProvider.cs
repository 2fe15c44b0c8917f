/*
 * Registers the Raumbuch document type under the ".raumbuch" extension, with a small icon and the
 * matching import and export filters that load and save it.
 */
using System.Windows.Media;
using Talrovel.Common.Graphics;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.Raumbuch.DocumentHandling
{
    public class RaumbuchDocumentProvider : DocumentTypeProvider
    {
        public RaumbuchDocumentProvider() : base( "RaumbuchDocument", "Raumbuch", ".raumbuch", typeof( RaumbuchDocument ) )
        {
            LazyLoadedImage = new LazyLoadedImage(this, @"Images/home_16.png");
            ImportFilters.Add( new RaumbuchImportFilter() );
            ExportFilters.Add( new RaumbuchExportFilter() );
        }

        public override ImageSource TryGetPreviewImage( string fileName )
        {
            // Each call builds a new lazy image of the larger icon; the file name is not used, so
            // every file gets the same preview.
            var twoDImage = new LazyLoadedImage(this, @"Images/home_128.png");
            return twoDImage.Image;
        }
    }
}
