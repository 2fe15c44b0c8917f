/*
 * File rule that saves the drawing as a DXF2000 .dxf file beside the current file and reopens that
 * file on the UI dispatcher. It then restores the file name, the version and the settings kept by
 * VectorDrawSettingCache, and deletes the .dxf. IsEnabled is fixed at false.
 */
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Components;
using System.IO;
using Talrovel.Common.UiServices;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.DateiOptimierung
{
	internal class Dxf2000KonformitätOptimierungsRegel : DateiOptimierungsRegel
	{
		private readonly IUiDispatcher _uiDispatcher;

		public Dxf2000KonformitätOptimierungsRegel(IUiDispatcher uiDispatcher) : base("Dxf2000 Optimierung", "Spichert und lädt die Datei im DXF2000 Format", "Datei", 10)
		{
			_uiDispatcher = uiDispatcher;
		}

		public override bool IsEnabled => false;

		public override void Execute(vdDocument vdDocument)
		{
			var savedFile = vdDocument.FileName;

			var dxfFilename = Path.ChangeExtension(vdDocument.FileName, "dxf");

			var cache = new VectorDrawSettingCache(vdDocument);

			var saveVersion = vdDocument.Version;
			vdDocument.Version = "DXF2000"; // Version der ursprünglichen Datei ändern

			vdxFcnv.ConversionUtilities.SaveDwg(vdDocument, dxfFilename);

			_uiDispatcher.Invoke(() => vdDocument.Open(dxfFilename));

			// Opening the .dxf rebinds the document to that path and format, so the kept name and
			// version are set again before the settings are restored.
			vdDocument.FileName = savedFile;
			vdDocument.Version = saveVersion;

			cache.Restore();

			File.Delete(dxfFilename);
		}
	}
}
