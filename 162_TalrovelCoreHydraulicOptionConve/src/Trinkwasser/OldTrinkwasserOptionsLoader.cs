/*
 * Reads a drinking-water options file written in the legacy serialized format and returns the
 * current immutable options object. A serializer map is built from a fixed list of legacy model
 * types, and migrations are taken from a Persistence folder beside the assembly. The deserialized
 * model is then converted to the immutable type and passed through a correction service.
 */
using System;
using System.IO;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PinkPersistence;
using Talrovel.Core.PinkPersistence.Schema;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser
{
	public static class OldTrinkwasserOptionsLoader
	{
		/// <summary>
		/// The serializer map is built only from the types in this list, so every type stored in a
		/// legacy file has to appear here.
		/// </summary>
		private static readonly Type[] OptionTypes = new[]
		{
			typeof(ApparateDimensionierungsOptionen),
			typeof(ApparateDruckverlust),
			typeof(ApparateGeschwindigkeit),
			typeof(AusgeblendetesRohr),
			typeof(AusstattungsMusterId),
			typeof(Bauabschnitt),
			typeof(BauteilEigenschaftenOptionen),
			typeof(MaterialOptionen),
			typeof(Dämmung),
			typeof(FließwegLängeMitRWert),
			typeof(MediumOptionen),
			typeof(MindestdruckOptionen),
			typeof(NennweitenBerechnungsOptionen),
			typeof(Nutzungsart),
			typeof(LineareNutzungsart),
			typeof(NutzungsartNachDin),
			typeof(NutzungsartNachDin),
			typeof(Nutzungseinheit),
			typeof(StagnationBeiTerminierungsbauteilenValidierungsOptionen),
			typeof(SymbolToPrefixMapping),
			typeof(SymbolToProduktfolgeMapping),
			typeof(TeilstreckenTyp),
			typeof(TeilstreckenTypDimensionierungOptionen),
			typeof(TeilstreckenTypSpezifischeOption),
			typeof(TeilstreckenTypSpezifischeOptionen),
			typeof(TrinkwasserDimensionierungsOptionen),
			typeof(TrinkwasserOptionen),
			typeof(TrinkwasserValidierungsOptionen),
			typeof(VerlegeArt),
			typeof(VolumenstromBerechnungsOptionen),
			typeof(ZirkulationsDimensionierungsOptionen),
			typeof(DämmOptionen),
			typeof(ServiceRuleOptions)
		};

		public static global::Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable.TrinkwasserOptionen LoadOldOptions(string optionsFileName)
		{
			// A new map and serializer are built on each call, and this version is handed to the
			// map builder together with the types.
			var map = PinkMapBuilder.CreateMapForTypes(OptionTypes, new SemanticVersion(0, 0, 3600));
			var serializer = new PinkSerializer(map);

			// Migrationen holen.
			var persistencePath = Path.Combine(Path.GetDirectoryName(typeof(OldTrinkwasserOptionsLoader).Assembly.Location), "Persistence");
			// Migrations are attached before deserializing, and only files starting with
			// TrinkwasserOptions are picked up; if the Persistence folder is absent, the list is
			// empty.
			serializer.Migrations = PinkPersistenceTools.GetMigrations(persistencePath, "TrinkwasserOptions");

			// The unqualified TrinkwasserOptionen here resolves through the imported namespaces
			// and is distinct from the fully qualified immutable type this method returns.
			var options = serializer.Deserialize<TrinkwasserOptionen>(optionsFileName);

			var result = TrinkwasserOptionenToImmutableOptionenConverter.Convert(options);
			// The correction runs on the converted immutable result, and its return value replaces
			// that result.
			result = global::Talrovel.Core.Hydraulic.Trinkwasser.Services.Persistence.TrinkwasserOptionenKorrekturService.Execute(result);

			return result;
		}
	}
}
