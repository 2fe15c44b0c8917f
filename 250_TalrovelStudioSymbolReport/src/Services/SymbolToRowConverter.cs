/*
 * Turns one library component into one report row: it copies the component's bitmap and renders
 * three views through a single PNG renderer, then turns every returned path into a './'-prefixed
 * URL with forward slashes.
 */
using System.Collections.Generic;
using System.IO;
using Talrovel.Core.BauteilLibrary.Contracts;
using Row = Talrovel.Studio.SymbolReport.DitaTemplates.Row;

namespace Talrovel.Studio.SymbolReport.Services
{

	public class SymbolToRowConverter
	{
		private readonly string _outputPath;
		private readonly string _relativeImagePath;
		private readonly ISymbolRenderer _symbolRendererSvg;

		public List<string> NichtGefundeneArtikel { get; } = new List<string>();

		public SymbolToRowConverter(string outputPath, string relativeImagePath, bool debug)
		{
			_outputPath = outputPath;
			_relativeImagePath = relativeImagePath;
			_symbolRendererSvg = new SymbolRendererPng(_outputPath, _relativeImagePath, debug);
		}

		public Row ConvertSymbolToRow(IBauteilGruppe gruppe, IComponent symbol )
		{
			// The schemaDIN view fills the "Schema DIN" column, schema fills "Schema Komfort" and
			// plan fills "Grundriss" in the table template.
			return new Row
			{
				SymbolName = symbol.Name,
				RelativePathToPng = EncodeRelativeUrl(SavePng(symbol)),
				RelativePathToSvg_Schema = EncodeRelativeUrl(SaveSymbolGraphics(symbol, "schema")),
				RelativePathToSvg_Plan = EncodeRelativeUrl(SaveSymbolGraphics(symbol, "plan")),
				RelativePathToSvg_SchemaDin = EncodeRelativeUrl(SaveSymbolGraphics(symbol, "schemaDIN")),
				SymbolGroup = gruppe.Name
			};
		}

		private string SaveSymbolGraphics(IComponent symbol, string graphicsId)
		{
			return _symbolRendererSvg.RenderSymbol(symbol, graphicsId);
		}

		private static string EncodeRelativeUrl(string relativePath)
		{
			// An empty path becomes "./", which the template treats as no image. Example:
			// "img\a.png" becomes "./img/a.png".
			return "./" + relativePath.Replace('\\', '/');
		}

		private string SavePng(IComponent symbol)
		{
			if (symbol?.Symbol.Bitmap == null)
			{
				return "";
			}

			// Named by Id alone, unlike the rendered views, which prefix the view id and use the
			// sanitized unique id.
			var filename = symbol.Id + ".png";
			var targetPath = Path.Combine(_outputPath, _relativeImagePath);
			Directory.CreateDirectory(targetPath);
			var path = Path.Combine(targetPath, filename);
			symbol.Symbol.Bitmap.Save(path);

			return Path.Combine(_relativeImagePath, filename);
		}
	}
}
