/*
 * Reads product identity and order quantity from Revit elements. TryGetProductInfo first tries two
 * fixed shared parameters. Failing that, it searches instance parameters and then type parameters
 * by the name lists in RevitMappingUtils. Last of all it derives values from the element name or
 * builds an artificial article id. Type parameters are loaded at most once per call through a ref
 * cache handed to GetFamilyParameters. TryGetQuantity reports pipe and pipe-insulation length in
 * meters and counts other elements as pieces, while GetParameterName reports which parameter name
 * a lookup would match.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Talrovel.Revit.Ralmeria.Services;
using Talrovel.Revit.Ralmeria.Models;
using Talrovel.Revit.Ralmeria.Properties;
using Talrovel.Revit.Ralmeria.RevitApiAbstractions;

namespace Talrovel.Revit.Ralmeria.Extensions
{
    internal static class ElementExtensions
    {
        /// <summary>
        /// Names of the shared parameters checked before any mapping-based search; both must exist
        /// on the element for that path to succeed.
        /// </summary>
        private const string HerstellerKey = "DEND_Hersteller";
        private const string ArtikelNummerKey = "DEND_Artikelnummer";

        public static string GetManufacturerParameterName(this Element element)
        {
	        return GetParameterName(element, RevitMappingUtils.ManufacturerFieldMappings);
        }

        public static string GetArticleNumberParameterName(this Element element)
        {
	        return GetParameterName(element, RevitMappingUtils.ArticleFieldMappings);
        }

        /// <summary>
        /// Returns the name of the parameter whose value TryGetParamValue would use, searching
        /// instance parameters before type parameters. When nothing matches it falls back to the
        /// first entry of the mapping list rather than returning null.
        /// </summary>
        private static string GetParameterName(Element element, string[] possibleParameterNames)
        {
	        TryGetParamValue(
		        element.Parameters.OfType<Parameter>().ToArray(),
		        possibleParameterNames,
		        out var paramFound);

	        if(paramFound is null)
	        {
		        // Throwaway cache: the type parameters read here are not kept beyond this call.
		        Parameter[] _ = null;
		        TryGetParamValue(
			        GetFamilyParameters(element, ref _),
			        possibleParameterNames,
			        out paramFound);
	        }

	        return paramFound is not null ? paramFound.Definition.Name : possibleParameterNames[0];
        }

        /// <summary>
        /// Every path returns true, so callers rely on the out values rather than the result. The
        /// outputs are filled in stages: shared parameters, then mapped instance or type
        /// parameters, then the element name, then placeholders.
        /// </summary>
        public static bool TryGetProductInfo(this Element element, out string manufacturerId, out string articleId, out bool isFamilyParameter)
        {
	        isFamilyParameter = false;
	        // When the shared parameters yield a usable pair, the mapped search and all fallbacks
	        // are skipped, even if one of the two values is blank.
	        if (TryGetProductInfoFromSharedParameters(element, out var manufacturer, out var article))
	        {
		        manufacturerId = manufacturer;
		        articleId = article;
		        return true;
	        }

	        // Null marks the type parameters as not yet loaded; both lookups below share this
	        // variable, so the type is read only once.
	        Parameter[] familyParameters_Cached = null;
            var instanceParameters = element.Parameters.OfType<Parameter>().ToArray();

	        // Hersteller via Parametername suchen
	        var manufacturer2 = TryGetManufacturerId(instanceParameters, out var paramFound);

	        if (manufacturer2 is null)
	        {
		        var familyParameters = GetFamilyParameters(element, ref familyParameters_Cached);
		        manufacturer2 = TryGetManufacturerId(familyParameters, out paramFound);
	        }

	        // A manufacturer value known to the mapping is replaced by its id; otherwise the
	        // lowercased raw value, possibly null, is kept.
	        if (!RevitMappingUtils.TryGetIdOfMapping(manufacturer2, out manufacturerId))
	        {
		        manufacturerId = manufacturer2;
	        }

	        // Artikelnr via Parametername suchen
	        articleId = TryGetArticleId(instanceParameters, out paramFound);

	        if (articleId is null)
	        {
		        var familyParameters = GetFamilyParameters(element, ref familyParameters_Cached);
		        articleId = TryGetArticleId(familyParameters, out paramFound);
		        // Set whenever the instance lookup found nothing, even if the type lookup finds
		        // nothing either.
		        isFamilyParameter = true;
	        }

	        // Wenn nicht vorhanden, erzeuge Artikelnr. über Name und Typ

	        if (string.IsNullOrEmpty(manufacturerId) || string.IsNullOrEmpty(articleId))
	        {
		        string elName = element.Name;
		        // Example: the name 'Abc - 123' with no manufacturer found gives the prefix 'Abc',
		        // which is stored lowercased as 'abc'.
		        int elHyphen = elName.IndexOf('-');
		        if (elHyphen >= 0)
		        {
			        var prefix = elName.Substring(0, elHyphen).Trim();

			        if (string.IsNullOrEmpty(manufacturerId))
			        {
				        manufacturerId = prefix;
			        }

			        // Lowercasing here also applies to a mapped id, but only when the name
			        // contains a hyphen.
			        manufacturerId = manufacturerId.ToLower();

			        // The text after the first hyphen becomes the article number only for this one
			        // manufacturer id.
			        if (string.IsNullOrEmpty(articleId) && manufacturerId == "telviro")
			        {
				        articleId = elName.Substring(elHyphen + 1).Trim();
			        }
		        }

		        // Any remaining gap is filled with the resource value for the manufacturer or a
		        // computed id for the article.
		        if (string.IsNullOrEmpty(manufacturerId) || string.IsNullOrEmpty(articleId))
		        {
			        if (string.IsNullOrEmpty(manufacturerId))
			        {
				        manufacturerId = Resources.UnknownManufacturerId;
			        }

			        if (string.IsNullOrEmpty(articleId))
			        {
				        articleId = ComputeArtificalArticleId(element);
			        }
		        }
	        }

	        return true;
        }

        private static bool TryGetProductInfoFromSharedParameters(Element element, out string manufacturer, out string article)
        {
	        // Both parameters are looked up by exact name on the instance only, unlike the mapped
	        // search, which also falls back to type parameters.
	        var herstellerParameter = element.LookupParameter(HerstellerKey);

	        if(herstellerParameter is null)
	        {
		        manufacturer = string.Empty;
		        article = string.Empty;
		        return false;
	        }
	        else
	        {
		        manufacturer = herstellerParameter.AsString();
	        }

	        var artikelParameter = element.LookupParameter(ArtikelNummerKey);

	        if (artikelParameter is null)
	        {
		        article = string.Empty;
		        return false;
	        }
	        else
	        {
		        article = artikelParameter.AsString();
	        }

	        // Succeeds when at least one of the two values has non-whitespace content.
	        if(string.IsNullOrWhiteSpace(manufacturer) && string.IsNullOrWhiteSpace(article))
	        {
		        return false;
	        }

	        return true;
        }

        /// <summary>
        /// Pipes and pipe insulation are measured in meters; everything else, and insulation
        /// without a positive length, counts as one piece. Returns false only when the length text
        /// cannot be parsed, leaving quantity 0 and the unit Meter.
        /// </summary>
        public static bool TryGetQuantity(this Element element, out double quantity, out RalmeriaUnitType unitName)
        {
            quantity = 0;

            var insulation = element as PipeInsulation;
            if (element is Pipe || insulation is not null)
            {
                unitName = RalmeriaUnitType.Meter;

                var param = element.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH);

                // The length is parsed from its display string with the current culture's number
                // format.
                if(!double.TryParse(param.AsValueString() ?? "", out var internalUnit))
		        {
			        return false;
		        }

                // Converted through the abstraction layer, which receives the parameter as well as
                // the parsed number.
                var length = RevitApiAbstraction.ConvertToMeter(internalUnit, param);
                // A pipe is reported even with length 0, whereas insulation of length 0 or less
                // falls through to one piece.
                if (insulation is null || length > 0)
                {
                    // Die Länge für Isolation Pieces müssen wir nicht übergeben, da sie aus den Typeigenschaften gelesen wird.

                    // Im OpenBimSpec ist die Länge für Rohrmaterial in Metern und wird aus dem Parameter 'Länge' NETTO berechnet.
                    quantity = length;
                    return true;
                }
            }
            unitName = RalmeriaUnitType.Pieces;
            quantity = 1;
            return true;
        }

        /// <summary>
        /// Pipes use their display diameter and length, and insulation uses thickness and material.
        /// A missing parameter leaves a blank on its side of the ' / ' separator.
        /// </summary>
        private static string ComputeArtificalArticleId(Element element)
        {
	        string elementIdentifier;

	        if (element is Pipe)
	        {
		        string diameter = element.get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM)?.AsValueString();
		        string length = element.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH)?.AsValueString();

		        elementIdentifier = $"{diameter} / {length}";
	        }
	        else if (element is PipeInsulation)
	        {
		        string thickness = element.get_Parameter(BuiltInParameter.RBS_REFERENCE_INSULATION_THICKNESS)?.AsValueString();
		        string material = element.get_Parameter(BuiltInParameter.RBS_INSULATION_MATERIAL_PARAM)?.AsString();

		        elementIdentifier = $"{thickness} / {material}";
	        }
	        else
	        {
		        var elementTypeId = element.GetTypeId();

		        var elementType = element.Document.GetElement(elementTypeId) as ElementType;

		        var category = elementType?.Category?.Name;
		        var familyName = elementType?.FamilyName;
		        
                if(string.IsNullOrEmpty(familyName))
                {
			        elementIdentifier =string.IsNullOrEmpty(category) ? Resources.UnknownArticleId : category;
		        }
                else if(string.IsNullOrEmpty(category))
                {
			        elementIdentifier = familyName;
		        }
                else
                {
			        elementIdentifier = $"{category} / {familyName}";
		        }

		        // Example: category 'Plumbing Fixtures' and family 'Sink (Double)' give 'Plumbing
		        // Fixtures - Sink 'Double''. These replacements apply only in this branch, so pipe
		        // and insulation ids keep their slash.
		        elementIdentifier = elementIdentifier.Replace("/", "-");
		        elementIdentifier = elementIdentifier.Replace("(", "'");
		        elementIdentifier = elementIdentifier.Replace(")", "'");
	        }


	        return elementIdentifier;
        }

        /// <summary>
        /// Returns the cached array when one was already loaded; otherwise it reads the element
        /// type's parameters and stores them in the caller's variable. A missing type yields an
        /// empty array, which is cached as well, so the type is not looked up again.
        /// </summary>
        private static Parameter[] GetFamilyParameters(this Element element, ref Parameter[] familyParameters)
        {
			// Cachen, falls mehrere Werte auf Typebene gesucht werden.
	        if (familyParameters != null)
	        {
		        return familyParameters;
	        }

	        var elementTypeId = element.GetTypeId();
	        
	        var elementType = element.Document.GetElement(elementTypeId) as ElementType;
	        
	        familyParameters = elementType is null
		        ? Array.Empty<Parameter>()
		        : elementType.Parameters.OfType<Parameter>().ToArray();

	        return familyParameters;
        }

        /// <summary>
        /// Lowercased so manufacturer ids match regardless of case; article ids keep their original
        /// case.
        /// </summary>
        public static string TryGetManufacturerId(Parameter[] parameters, out Parameter paramFound)
        {
	        var manufacturer = TryGetParamValue(parameters, RevitMappingUtils.ManufacturerFieldMappings, out paramFound);
	        return manufacturer?.ToLower();
        }

        public static string TryGetArticleId(Parameter[] parameters, out Parameter paramFound)
        {
	        var artikelnr = TryGetParamValue(parameters, RevitMappingUtils.ArticleFieldMappings, out paramFound);
	        return artikelnr;
        }

        /// <summary>
        /// Mapping names are tried in list order, and for each name every parameter matching it
        /// while ignoring case is tried in parameter order. The first one with a non-null string
        /// value wins, so an earlier mapping name beats a later one wherever the parameters sit.
        /// Returns null, with paramFound null, when nothing matches.
        /// </summary>
        private static string TryGetParamValue(Parameter[] parameters, string[] possibleParameterNames, out Parameter paramFound)
        {
	        paramFound = null;

	        foreach (var parameterName in possibleParameterNames)
	        {
		        foreach (var parameterFound in parameters.Where(
				        paramToCheck => string.Compare(
					        paramToCheck.Definition.Name,
					        parameterName,
					        StringComparison.InvariantCultureIgnoreCase) == 0)
			        .ToArray())
		        {
			        var stringFound = parameterFound?.AsString();
			        if (stringFound is not null)
			        {
				        paramFound = parameterFound;
				        return stringFound;
			        }
		        }
	        }
	        return null;
        }
    }
}
