/*
 * Serves as the base for drinking-water consumer property sets. It holds the design result as a
 * drinking-water result, together with flow-path and option values that derived classes fill
 * through protected setters. TryGetEntnahmeArmatur maps a component's laid-out article through the
 * material repository to technical data for a draw-off fitting. Its result feeds the volume-flow
 * and minimum-flow-pressure helpers, which fall back to zero when no fitting is found. Two further
 * helpers build the options for the usage unit and the usage type.
 */
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Produktdaten.Services.Contracts;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.Pw
{
	internal class PwVerbraucherProperties : PropertiesBase
	{
		public PwVerbraucherProperties(IAuslegungsErgebnis ergebnis)
		{
			// The as-cast leaves this null when the result is not a drinking-water design result.
			TrinkwasserAuslegungsErgebnis = ergebnis as ITrinkwasserAuslegungsErgebnis;
		}

		/// <summary>
		/// These values are set through protected setters only, so derived classes fill them during
		/// extraction.
		/// </summary>
		public IPwcPwhEntnahmeFließweg[] PwFließwege { get; protected set; }
		public IPwcPwhEntnahmeFließweg[] PwcFließwege { get; protected set; }
		public IPwcPwhEntnahmeFließweg[] PwhFließwege { get; protected set; }
		public IPwcPwhEntnahmeFließweg PwcFließweg { get; protected set; }
		public IPwcPwhEntnahmeFließweg PwhFließweg { get; protected set; }
		public string FließwegNummern { get; protected set; }
		public IEntnahmeArmatur Entnahmearmatur { get; protected set; }

		public DruckVerlust? MaximalerDifferenzdruckPwcPwh { get; protected set; }
		public AusstattungsMusterId AusstattungsMusterId { get; protected set; }
		public DurchflussBerechnungsTyp? DurchflussBerechnungsTyp { get; protected set; }
		public NutzungsartOptionen Nutzungsart { get; protected set; }
		public NutzungseinheitOptionen Nutzungseinheit { get; protected set; }

		public ITrinkwasserAuslegungsErgebnis TrinkwasserAuslegungsErgebnis { get; }

		protected IEntnahmeArmatur TryGetEntnahmeArmatur(
			ITechnischeDatenRepository technischeDatenRepository,
			IMaterialRepository materialRepository,
			IRohrnetzBauteil rohrnetzBauteil)
		{
			// The article round-trips through the material repository, so an article unknown there
			// makes datanormLink null and the method returns null.
			var article = materialRepository.TryGetArticle(DatanormLinkExtensions.ToArticleLink(rohrnetzBauteil.AusgelegterArtikel));
			var datanormLink = article?.ArticleLink.ToDatanormLink();
			if (datanormLink == null)
				return null;

			IEntnahmeArmatur armatur = null;
			// Only ProduktNotFoundException is swallowed and turns into a null result; any other
			// exception from the repository propagates.
			try
			{
				armatur = technischeDatenRepository.GetProdukt<IEntnahmeArmatur>(datanormLink);
			}
			catch (ProduktNotFoundException) { }

			return armatur;
		}

		protected Volumenstrom BerechneVolumenstromAusProduktZuweisung(
			IEntnahmeArmatur entnahmeArmatur,
			VerbraucherVariante verbraucherVariante,
			IRohrnetzBauteil rohrnetzBauteil,
			Medium medium,
			INormVolumenstromRepository normVolumenstromRepository,
			TrinkwasserOptionen imTrinkwasserOptionen)
		{
			// A null fitting, such as one returned by TryGetEntnahmeArmatur, yields a zero flow
			// instead of an exception.
			if (entnahmeArmatur == null)
				return Volumenstrom.Zero;

			// The dimensioning option that decides whether standard flows are used is passed
			// through to the fitting together with the main component.
			var dimensOptionen = imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen;
			return entnahmeArmatur.GetVolumenstromAusProduktZuweisung(
				medium,
				verbraucherVariante,
				normVolumenstromRepository,
				dimensOptionen.NormVolumenströmeVerwenden,
				rohrnetzBauteil.HauptBauteil);
		}

		protected Druck BerechneMindestFließDruckAusProduktZuweisung(
			IEntnahmeArmatur entnahmeArmatur,
			VerbraucherVariante verbraucherVariante,
			IRohrnetzBauteil rohrnetzBauteil,
			Medium medium,
			INormVolumenstromRepository normVolumenstromRepository,
			TrinkwasserOptionen imTrinkwasserOptionen)
		{
			// This mirrors the volume-flow helper: without a fitting the minimum flow pressure is
			// zero.
			if (entnahmeArmatur == null)
				return Druck.Zero;

			var dimensOptionen = imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen;
			return entnahmeArmatur.GetMindestFließDruckAusProduktZuweisung(
				medium,
				verbraucherVariante,
				normVolumenstromRepository,
				dimensOptionen.NormVolumenströmeVerwenden,
				rohrnetzBauteil.HauptBauteil);
		}

		protected NutzungseinheitOptionen GetNutzungseinheit(string nutzungseinheitId)
		{
			// Wenn wir keine Nutzungseinheit kennen, müssen wir auf null setzen.
			// Sonst bekommen wir später null-refererences bzw. ungewollte default-nutzungseinheiten.
			if (string.IsNullOrEmpty(nutzungseinheitId))
				return null;
			// Every non-empty id gets the same fixed arguments, 2 and false.
			return new NutzungseinheitOptionen(nutzungseinheitId, 2, false);
		}

		protected NutzungsartOptionen GetNutzungsart(string nutzungsartId, TrinkwasserOptionen imTrinkwasserOptionen)
		{
			var defaultNutzungsartId = imTrinkwasserOptionen.VolumenstromBerechnungsOptionen.DefaultNutzungsartId;
			// Only null falls back to the default id; an empty string is looked up as it stands.
			if (nutzungsartId == null)
				nutzungsartId = defaultNutzungsartId;

			// An unknown id never returns null: for example, id "X" yields a linear placeholder
			// named "Undefinierte Nutzungsart: 'X'" with zero ratio and zero flow, and
			// SingleOrDefault throws when two entries share an id.
			var nutzungsart =
				imTrinkwasserOptionen.Nutzungsarten
					.SingleOrDefault(x => x.NutzungsartId == nutzungsartId)
				?? new LineareNutzungsartOptionen(
					$"Undefinierte Nutzungsart: '{nutzungsartId}'",
					false, "", "", Verhältnis.Zero, Volumenstrom.Zero);
			return nutzungsart;
		}
	}
}
