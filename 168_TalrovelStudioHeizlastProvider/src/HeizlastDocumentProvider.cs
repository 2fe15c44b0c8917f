/*
 * Registers the .wh4 document type with its name, icon and one import and one export filter. When
 * the file does not exist yet, CreateDocument copies the Heizlast.wh4 template from the
 * application's Templates folder to that name, so a new document starts from the template;
 * existing files are left as they are.
 */
using System.IO;
using System.Windows.Media;
using Talrovel.Common.Graphics;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.HeizlastProvider
{
   public class HeizlastDocumentProvider : DocumentTypeProvider
   {
      private readonly IApplicationFolders _applicationFolders;

      public HeizlastDocumentProvider() : base(typeof(HeizlastDocument).Name, "Tabellarisch Heizlast-Heizfläche-Kühlfläche", ".wh4", typeof(HeizlastDocument))
      {
         _applicationFolders = ServiceLocator.Resolve<IApplicationFolders>();
         LazyLoadedImage = new LazyLoadedImage(this, @"Images/HH_16.png");
         ImportFilters.Add(new HeizlastImportFilter());
         ExportFilters.Add(new HeizlastExportFilter());
      }

      public override IDocument CreateDocument(string fileName)
      {
         if (!File.Exists(fileName))
         {
            File.Copy(Path.Combine(_applicationFolders.ApplicationDirectory, "Templates\\Heizlast\\Heizlast.wh4"), fileName);
         }
         return base.CreateDocument(fileName);
      }

      public override ImageSource TryGetPreviewImage(string fileName)
      {
         // Returns the HH_128 image for any file name.
         return new LazyLoadedImage(this, @"Images/HH_128.png").Image;
      }
   }
}
