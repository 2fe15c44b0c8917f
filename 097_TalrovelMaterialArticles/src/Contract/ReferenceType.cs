/*
 * Enumerates the kinds of referenced file, from images and drawings through manuals, data sheets
 * and certificates to CAD exchange formats. Each member has a fixed number and a resource key for
 * its localized description, read through MaterialArticlesResourceLoader. Numbers run from 1 to 49
 * without gaps, with Unspecified set apart at 100. No member has the value 0, so a field left at
 * its default holds an unnamed value that is neither a listed type nor Unspecified.
 */
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.Articles.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Material.Articles.Contract
{
	[JsonConverter(typeof(StringEnumConverter))]
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "IdentifierTypo")]
	public enum ReferenceType
	{
		/// <summary>
		///    Unkalibriertes Bild
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_UncalibratedImage), typeof(MaterialArticlesResourceLoader))]
		UncalibratedImage = 1,

		/// <summary>
		///    Kalibriertes Bild
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_CalibratedImage), typeof(MaterialArticlesResourceLoader))]
		CalibratedImage = 2,

		/// <summary>
		///    Explosionszeichnung
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_ExplodedDrawing), typeof(MaterialArticlesResourceLoader))]
		ExplodedDrawing = 3,

		/// <summary>
		///    Milieu
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Milieu), typeof(MaterialArticlesResourceLoader))]
		Milieu = 4,

		/// <summary>
		///    3D - Draufsicht
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_TopView2D), typeof(MaterialArticlesResourceLoader))]
		TopView2D = 5,

		/// <summary>
		///    3D - Seitenansicht vorne
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_FrontView2D), typeof(MaterialArticlesResourceLoader))]
		FrontView2D = 6,

		/// <summary>
		///    3D - Seitenansicht rechts
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_SideView2D), typeof(MaterialArticlesResourceLoader))]
		SideView2D = 7,

		/// <summary>
		///    3D - Datensatz (AutoCAD)
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Data3D), typeof(MaterialArticlesResourceLoader))]
		Data3D = 8,

		/// <summary>
		///    3D - Datensatz (Web)
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Data3DWeb), typeof(MaterialArticlesResourceLoader))]
		Data3DWeb = 9,

		/// <summary>
		///    3D - Animation
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Animation), typeof(MaterialArticlesResourceLoader))]
		Animation = 10,

		/// <summary>
		///    Datenblatt
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_DataSheet), typeof(MaterialArticlesResourceLoader))]
		DataSheet = 11,

		/// <summary>
		///    Sicherheitsdatenblatt
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_DataSheetHazardous), typeof(MaterialArticlesResourceLoader))]
		DataSheetHazardous = 12,

		/// <summary>
		///    Handbuch
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Manual), typeof(MaterialArticlesResourceLoader))]
		Manual = 13,

		/// <summary>
		///    Montageanweisung
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_AssemblyInstruction), typeof(MaterialArticlesResourceLoader))]
		AssemblyInstruction = 14,

		/// <summary>
		///    Montage - Video
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_AssemblyVideo), typeof(MaterialArticlesResourceLoader))]
		AssemblyVideo = 15,

		/// <summary>
		///    Technisches Merkblatt
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_TechnicalInfo), typeof(MaterialArticlesResourceLoader))]
		TechnicalInfo = 16,

		/// <summary>
		///    Lerneinheit
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Tutorial), typeof(MaterialArticlesResourceLoader))]
		Tutorial = 17,

		/// <summary>
		///    Technische Zeichnung
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_TechnicalDrawing), typeof(MaterialArticlesResourceLoader))]
		TechnicalDrawing = 18,

		/// <summary>
		///    Video
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Video), typeof(MaterialArticlesResourceLoader))]
		Video = 19,

		/// <summary>
		///    Wartungshandbuch
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_MaintenanceManual), typeof(MaterialArticlesResourceLoader))]
		MaintenanceManual = 20,

		/// <summary>
		///    Produkt-Video
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_ProductVideo), typeof(MaterialArticlesResourceLoader))]
		ProductVideo = 21,

		/// <summary>
		///    Planungsanweisungen
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_PlanningInstruction), typeof(MaterialArticlesResourceLoader))]
		PlanningInstruction = 22,

		/// <summary>
		///    Broschüren
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Brochures), typeof(MaterialArticlesResourceLoader))]
		Brochures = 23,

		/// <summary>
		///    Genehmigung
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Permission), typeof(MaterialArticlesResourceLoader))]
		Permission = 24,

		/// <summary>
		///    Schaltplan
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_SchematicDiagram), typeof(MaterialArticlesResourceLoader))]
		SchematicDiagram = 25, // "Schaltplan"

		/// <summary>
		///    Folie
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Slide), typeof(MaterialArticlesResourceLoader))]
		Slide = 26,

		/// <summary>
		///    Detailansicht
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_DetailView), typeof(MaterialArticlesResourceLoader))]
		DetailView = 27,

		/// <summary>
		///    Wartungsanleitung
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_MaintenanceInstruction), typeof(MaterialArticlesResourceLoader))]
		MaintenanceInstruction = 28,

		/// <summary>
		///    Key - Visuals
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_KeyVisuals), typeof(MaterialArticlesResourceLoader))]
		KeyVisuals = 29,

		/// <summary>
		///    Lifestyle
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Lifestyle), typeof(MaterialArticlesResourceLoader))]
		Lifestyle = 30,

		/// <summary>
		///    Logo
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Logo), typeof(MaterialArticlesResourceLoader))]
		Logo = 31,

		/// <summary>
		///    Bauprodukt - Datei
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_BuildingProductAct), typeof(MaterialArticlesResourceLoader))]
		BuildingProductAct = 32,

		/// <summary>
		///    ErP-Label
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_ErPLabel), typeof(MaterialArticlesResourceLoader))]
		ErPLabel = 33,

		/// <summary>
		///    Broschüre
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_SingleBrochure), typeof(MaterialArticlesResourceLoader))]
		SingleBrochure = 34,

		/// <summary>
		///    UBA-Whitelist
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_UbaWhiteList), typeof(MaterialArticlesResourceLoader))]
		UbaWhiteList = 35,

		/// <summary>
		///    WELL-Label
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_WELLLabel), typeof(MaterialArticlesResourceLoader))]
		WELLLabel = 36,

		/// <summary>
		///    Brandschutz
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_FireProtection), typeof(MaterialArticlesResourceLoader))]
		FireProtection = 37,

		/// <summary>
		///    Explosionsschutz
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_ExplosionProtection), typeof(MaterialArticlesResourceLoader))]
		ExplosionProtection = 38,

		/// <summary>
		///    Arbeitsschutz
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_WorkSafety), typeof(MaterialArticlesResourceLoader))]

		WorkSafety = 39,

		/// <summary>
		///    Korrosionsschutz
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_CorrosionProtection), typeof(MaterialArticlesResourceLoader))]

		CorrosionProtection = 40,

		/// <summary>
		///    CE-Konformitätszertifikat
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_CEConformityCertificate), typeof(MaterialArticlesResourceLoader))]

		CEConformityCertificate = 41,

		/// <summary>
		///    VDS-Zertifikat für Einbruchschutz
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_VdsPermission), typeof(MaterialArticlesResourceLoader))]
		VdsPermission = 42,

		/// <summary>
		///    Schallschutzzertifikate(z. B.DIN, IRA)
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_SoundProtectionCertificate), typeof(MaterialArticlesResourceLoader))]
		SoundProtectionCertificate = 43,

		/// <summary>Html-Dokument</summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_HtmlDocument), typeof(MaterialArticlesResourceLoader))]
        HtmlDocument = 44,
		
		/// <summary>
		///    Revit family
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Rfa), typeof(MaterialArticlesResourceLoader))]
		Rfa = 45,

		/// <summary>Dwg</summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Dwg), typeof(MaterialArticlesResourceLoader))]
		Dwg = 46,

		/// <summary>Step</summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Step), typeof(MaterialArticlesResourceLoader))]
		Step = 47,

		/// <summary>Dxf</summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Dxf), typeof(MaterialArticlesResourceLoader))]
		Dxf = 48,

		/// <summary>Ifc</summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Ifc), typeof(MaterialArticlesResourceLoader))]
		Ifc = 49,
		
		/// <summary>
		/// Unspecified is the only member outside the contiguous range 1 to 49, and it has no
		/// summary of its own. Values 0 and 50 to 99 are not defined, so Enum.IsDefined returns
		/// false for them and a cast from such an integer yields an unnamed value.
		/// </summary>
		[EnumDescription(nameof(MaterialArticlesResourceLoader.ReferenceType_Unspecified), typeof(MaterialArticlesResourceLoader))]
		Unspecified = 100
	}
}
