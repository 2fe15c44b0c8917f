/*
 * Registers DWG as a document type with DWG and DXF import and export filters, creates a missing
 * drawing from an application template, and builds preview images.
 */
using System.IO;
using System.Windows.Media;
using Talrovel.Common.Graphics;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
  public class DwgDocumentProvider : DocumentTypeProvider
  {
    public DwgDocumentProvider()
      : base(DwgDocument.DocumentName, "Zeichnung", ".dwg", typeof(DwgDocument))
    {
      ExportFilters.Add(new DwgExportFilter());
      ExportFilters.Add(new DxfExportFilter());
      ImportFilters.Add(new DwgImportFilter());
      ImportFilters.Add(new DxfImportFilter());
      LazyLoadedImage = new LazyLoadedImage(this, "Images/drawing_16.png");
    }

    public override IDocument CreateDocument(string fileName)
    {
      // A missing file is first produced by converting Templates\CAD\Drawing.dwg under the
      // application directory to the target path, using the configured default file version passed
      // as its integer value in text form.
      if (!File.Exists(fileName))
      {
        var templateGedirectory = Path.Combine(ServiceLocator.Resolve<IApplicationFolders>().ApplicationDirectory, @"Templates\CAD\Drawing.dwg");
        var cadConfiguration = ServiceLocator.Resolve<IConfigurationDataRepository>().GetObject<CadConfiguration>();
        ServiceLocator.Resolve<IDrawingConverterService>().ConvertDrawing(templateGedirectory, fileName, $"{(int)cadConfiguration.DefaultFileVersion}");
      }

      return base.CreateDocument(fileName);
    }

    public override ImageSource TryGetPreviewImage(string fileName)
    {
      // The VectorDraw component's own preview is tried first, then the OpenVDF file preview; null
      // if neither gives an image, and the component is disposed afterwards.
      using (var doc = new VectorDraw.Professional.Components.vdDocumentComponent())
      {
        var image = doc.Document.GetImageFromFile(fileName);

        if (image == null)
        {
          image = OpenVDF.ConversionUtilities.OpenVdf_FilePreview(fileName);
          if (image == null)
            return null;
        }

        return ImageHelper.GetImageSourceFromImage(image);
      }
    }
  }
}
