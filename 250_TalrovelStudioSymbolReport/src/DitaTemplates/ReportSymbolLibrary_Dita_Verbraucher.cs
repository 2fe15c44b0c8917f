/*
 * Writes one German-language DITA concept for a component group: a title from the group name, then
 * for each table a five-column table with a header row and one row per symbol, holding the name
 * and up to four images. Text is appended through Write in document order, with the loops over
 * Tables and their Rows interleaved, and TransformText returns everything accumulated. Image cells
 * whose path is "./" stay empty.
 */
namespace Talrovel.Studio.SymbolReport.DitaTemplates
{
	using System.Collections.Generic;
	
	/// <summary>
	/// Class to produce the template output
	/// </summary>
	
	#line 1 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "17.0.0.0")]
	public class ReportSymbolLibrary_Dita_Verbraucher : ReportSymbolLibrary_Dita_VerbraucherBase
	{
#line hidden
		/// <summary>
		/// These values are only read while the text is produced; the sanitized group name feeds
		/// the concept id and the plain group name the title.
		/// </summary>
		public ReportSymbolLibrary_Dita_Verbraucher(IEnumerable<Table> tables, string gewerkName, string bauteilGruppe, string sanitizedBauteilGruppenName)
		{
			Tables = tables;
			GewerkName = gewerkName;
			BauteilGruppe = bauteilGruppe;
			SanitizedBauteilGruppenName = sanitizedBauteilGruppenName;
		}

		public IEnumerable<Table> Tables { get; }

		public string GewerkName { get; }

		public string BauteilGruppe { get; }

		public string SanitizedBauteilGruppenName { get; }

		/// <summary>
		/// Create the template output
		/// </summary>
		public virtual string TransformText()
		{
			// The concept id is a fixed prefix plus the sanitized group name, so ids stay distinct
			// only as long as group names sanitize to distinct strings.
			this.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<!DOCTYPE concept PUBLIC \"-//OASIS//DTD DITA" +
					" Concept//EN\" \"concept.dtd\">\r\n<concept id=\"concept_ntm_k1y_vs_");
			
			#line 7 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
			this.Write(this.ToStringHelper.ToStringWithCulture(SanitizedBauteilGruppenName));
			
			#line default
			#line hidden
			this.Write("\" xml:lang=\"de-DE\">\r\n <title>");
			
			#line 8 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
			this.Write(System.Security.SecurityElement.Escape(this.ToStringHelper.ToStringWithCulture(BauteilGruppe)));
			
			#line default
			#line hidden
			this.Write("</title>\r\n <conbody>\r\n   ");
			
			#line 10 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
// One DITA table per entry in Tables, in enumeration order; an empty sequence leaves only the
// trailing empty paragraph in the body.
foreach(var table in Tables)
{
			
			#line default
			#line hidden
			this.Write("   <table frame=\"none\" rowsep=\"0\" colsep=\"0\" id=\"table_");
			
			#line 12 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
			// Table ids are "table_" plus the sanitized table name.
			this.Write(this.ToStringHelper.ToStringWithCulture(table.UniqueId));
			
			#line default
			#line hidden
			// Five columns: a name column 2.4 shares wide against 1 share each for the four image
			// columns headed Symbol, Schema DIN, Schema Komfort and Grundriss.
			this.Write("\">\r\n     <tgroup cols=\"5\" align=\"center\">\r\n       <colspec colname=\"c1\" col" +
					"num=\"1\" colwidth=\"2.4*\" align=\"left\"/>\r\n       <colspec colname=\"c2\" colnum" +
					"=\"2\" colwidth=\"1*\" align=\"center\"/>\r\n       <colspec colname=\"c3\" colnum=" +
					"\"3\" colwidth=\"1*\"/>\r\n       <colspec colname=\"c4\" colnum=\"4\" colwidth=\"1*" +
					"\"/>\r\n       <colspec colname=\"c5\" colnum=\"5\" colwidth=\"1*\"/>\r\n       <" +
					"thead>\r\n         <row valign=\"top\">\r\n           <entry align=\"left\">\r\n  " +
					"           <p>Bezeichnung</p>\r\n           </entry>\r\n           <entry align" +
					"=\"center\">\r\n             <p>Symbol</p>\r\n           </entry>\r\n           " +
					"<entry align=\"center\">\r\n             <p>Schema DIN</p>\r\n           </entry>" +
					"\r\n           <entry align=\"center\">\r\n             <p>Schema Komfort</p>\r\n " +
					"          </entry>\r\n           <entry align=\"center\">\r\n             <p>Gr" +
					"undriss</p>\r\n           </entry>\r\n         </row>\r\n       </thead>\r\n   " +
					" <tbody>\r\n   ");
			
			#line 45 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
	// Each row writes one name cell and then four image cells in header order.
	foreach (var row in table.Rows)
	{
			
			#line default
			#line hidden
			this.Write("     <row valign=\"middle\">\r\n      <entry align=\"left\" valign=\"middle\">\r\n " +
					"      <p>");
			
			#line 48 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
			this.Write(System.Security.SecurityElement.Escape(this.ToStringHelper.ToStringWithCulture(row.SymbolName)));
			
			#line default
			#line hidden
			this.Write("</p>\r\n      </entry>\r\n      <entry align=\"center\" valign=\"middle\">\r\n    " +
					"   <p>");
			
			#line 52 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
// The converter turns an empty path into "./", so this test leaves an empty paragraph instead of
// an image reference to the folder.
if(row.RelativePathToPng != "./") {
			
			#line default
			#line hidden
			this.Write("<image href=\"");
			
			#line 52 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
this.Write(this.ToStringHelper.ToStringWithCulture(row.RelativePathToPng));
			
			#line default
			#line hidden
			// The bitmap image gets no width and keeps its own size, while the rendered views
			// below are fixed at 1.5 cm wide.
			this.Write("\" />");
			
			#line 52 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
 }
			
			#line default
			#line hidden
			this.Write("</p>\r\n      </entry>\r\n      <entry align=\"center\" valign=\"middle\">\r\n       <" +
					"p>");
			
			#line 55 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
// Schema DIN column, filled from the "schemaDIN" view.
if(row.RelativePathToSvg_SchemaDin != "./") {
			
			#line default
			#line hidden
			this.Write("<image href=\"");
			
			#line 55 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
this.Write(this.ToStringHelper.ToStringWithCulture(row.RelativePathToSvg_SchemaDin));
			
			#line default
			#line hidden
			this.Write("\" width=\"1.5cm\" />");
			
			#line 55 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
 }
			
			#line default
			#line hidden
			this.Write("</p>\r\n      </entry>\r\n      <entry align=\"center\" valign=\"middle\">\r\n       <" +
					"p>");
			
			#line 58 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
// Schema Komfort column, filled from the "schema" view.
if(row.RelativePathToSvg_Schema != "./") {
			
			#line default
			#line hidden
			this.Write("<image href=\"");
			
			#line 58 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
this.Write(this.ToStringHelper.ToStringWithCulture(row.RelativePathToSvg_Schema));
			
			#line default
			#line hidden
			this.Write("\" width=\"1.5cm\" />");
			
			#line 58 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
 }
			
			#line default
			#line hidden
			this.Write("</p>\r\n      </entry>\r\n      <entry align=\"center\" valign=\"middle\">\r\n       <" +
					"p>");
			
			#line 61 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
// Grundriss column, filled from the "plan" view.
if(row.RelativePathToSvg_Plan != "./") {
			
			#line default
			#line hidden
			this.Write("<image href=\"");
			
			#line 61 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
this.Write(this.ToStringHelper.ToStringWithCulture(row.RelativePathToSvg_Plan));
			
			#line default
			#line hidden
			this.Write("\" width=\"1.5cm\" />");
			
			#line 61 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
 }
			
			#line default
			#line hidden
			this.Write("</p>\r\n      </entry>\r\n     </row>\r\n  ");
			
			#line 65 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
	}
			
			#line default
			#line hidden
			this.Write("    </tbody>\r\n   </tgroup>\r\n  </table>\r\n");
			
			#line 70 "resources\templates\ReportSymbolLibrary_Dita_Verbraucher.t4"
}
			
			#line default
			#line hidden
			this.Write("  <p></p>\r\n </conbody>\r\n</concept>\r\n");
			// GenerationEnvironment holds everything written above, so the result is the complete
			// concept document.
			return this.GenerationEnvironment.ToString();
		}
	}
	
	#line default
	#line hidden
}
