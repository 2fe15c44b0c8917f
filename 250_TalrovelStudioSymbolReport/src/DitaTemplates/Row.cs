namespace Talrovel.Studio.SymbolReport.DitaTemplates
{
	/// <summary>
	/// One row of a symbol table in the DITA report: the symbol's name and group and the relative
	/// URLs of its bitmap and of its three rendered views ("./" where there is none).
	/// </summary>
	public class Row
	{
		public string SymbolName { get; set; }

		public string SymbolGroup { get; set; }

		public string RelativePathToPng { get; set; }

		public string RelativePathToSvg_Schema { get; set; }

		public string RelativePathToSvg_Plan { get; set; }

		public string RelativePathToSvg_SchemaDin { get; set; }
	}
}
