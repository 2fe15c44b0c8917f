/*
 * Validates the pressure regulation in a drinking-water design result. Execute first pairs every
 * pressure-regulating unit with the section that carries its consumer part. It then checks each
 * pair for missing or inconsistent computed inlet and outlet pressures, and finally scans the
 * stages that start at such a unit for a filter close downstream. All findings come back as one
 * message list, and no state is kept between calls. Errors cover missing pressures, a reducer
 * whose outlet is not below its inlet or whose Kv loss exceeds the available drop, and a booster
 * whose outlet is not above its inlet.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using System.Collections;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
	public class DruckstufenValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
	{
		public DruckstufenValidierungsRegel()
			: base("Druckstufen Validierung", "Überprüft alle Druckstufen.")
		{
		}

		public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, TrinkwasserOptionen options)
		{
			var meldungen = new List<IMessage>();

			// The pairs come from a dictionary, so each regulating unit is checked exactly once.
			foreach (var ddTeilstreckeKv in GetDruckRegulierungsEinheitMitVerbraucherTeilstrecke(auslegungsErgebnis))
			{
				meldungen.AddRange(PrüfeDruckRegulierungsEinheit(ddTeilstreckeKv.Key, ddTeilstreckeKv.Value));
			}
			// The filter check does not use the pairs; it runs over all pressure stages of the
			// result.
			meldungen.AddRange(PrüfeFilterHinterDruckstufe(auslegungsErgebnis.Druckstufen));
			return meldungen;
		}

		private IDictionary<DruckRegulierungsEinheit, Teilstrecke> GetDruckRegulierungsEinheitMitVerbraucherTeilstrecke(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis)
		{
			var ddVerbraucherMitSteilstrecke = new Dictionary<DruckRegulierungsEinheit, Teilstrecke>();
			foreach (var teilstrecke in auslegungsErgebnis.Teilstrecken)
			{
				// Only the first DruckRegulierungsVerbraucher in a section is used, and its unit
				// becomes the key.
				var ddVerbraucher = teilstrecke.Einbauteile.OfType<DruckRegulierungsVerbraucher>().FirstOrDefault();
				if (ddVerbraucher != null)
				{
					// Dictionary.Add throws ArgumentException if the same unit's consumer appears
					// in two sections.
					ddVerbraucherMitSteilstrecke.Add(ddVerbraucher.DruckRegulierungsEinheit, teilstrecke);
				}
			}
			return ddVerbraucherMitSteilstrecke;
		}

		public IEnumerable<IMessage> PrüfeFilterHinterDruckstufe(IEnumerable<IDruckstufe> druckstufen)
		{
			var messageListe = new List<Filter>();
			// Only stages whose start part has a regulating unit as its main part are scanned.
			var druckregulierungseinheiten = druckstufen.Where(ds => ds.StartBauteil.HauptBauteil is DruckRegulierungsEinheit);

			foreach (var druckstufe in druckregulierungseinheiten)
			{
				// Only the first flow path is walked, and First throws if a stage has no flow
				// path.
				var erstesFließWeg = druckstufe.Fließwege.First();

				// Sections are walked from the stage start. Walking stops at the first filter
				// found, so each stage gives at most one warning. It also stops after the first
				// section that branches into more than one outgoing section, once that section
				// itself has been checked.
				foreach (TrinkwasserTeilstrecke teilstrecke in erstesFließWeg.Teilstrecken)
				{
					var foundFilter = teilstrecke.Bauteile.OfType<Filter>().FirstOrDefault();
					if (foundFilter != null)
					{
						messageListe.Add(foundFilter);
						break;
					}

					if (teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Count() > 1)
					{
						break;
					}
				}
			}

			// Each collected filter becomes one warning, and Select builds the messages lazily.
			return messageListe.Select(filter => MessageFactory.CreateMessage(new InvalidBauteilException(filter, DitaTextFactory.FilterHinterDruckregulierungseinheitNichtEmpfohlen()), MessageLevel.Warning));
		}

		#region Druckregulierungseinheit

		//prüfe Druckregulierungseinheit
		internal IEnumerable<IMessage> PrüfeDruckRegulierungsEinheit(DruckRegulierungsEinheit druckRegulierungsEinheit, Teilstrecke teilstrecke)
		{
			// The method is an iterator, so nothing runs until it is enumerated. A missing inlet
			// and a missing outlet are reported independently, so both errors can appear.
			if (druckRegulierungsEinheit.Verbraucher.BerechneterEingangsdruck == null)
			{
				yield return MessageFactory.CreateMessage(new InvalidBauteilException(druckRegulierungsEinheit, DitaTextFactory.DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()), MessageLevel.Error);
			}
			if (druckRegulierungsEinheit.StartBauteil.Merkmale.BerechneterMindestVersorgungsdruck == null)
			{
				yield return MessageFactory.CreateMessage(new InvalidBauteilException(druckRegulierungsEinheit, DitaTextFactory.DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()), MessageLevel.Error);
			}
			// The comparisons run only when both pressures exist; a missing one has already been
			// reported above.
			if (druckRegulierungsEinheit.Verbraucher.BerechneterEingangsdruck != null && druckRegulierungsEinheit.StartBauteil.Merkmale.BerechneterMindestVersorgungsdruck != null)
			{
				// The drop is inlet minus the start part's minimum supply pressure, for example
				// 5000 − 3500 = 1500 hPa.
				var druckDifferenz = Common.Domaintypes.Thermodynamik.DruckVerlust.FromHPa((druckRegulierungsEinheit.Verbraucher.BerechneterEingangsdruck.Value - druckRegulierungsEinheit.StartBauteil.Merkmale.BerechneterMindestVersorgungsdruck.Value).InHPa);
				if (druckRegulierungsEinheit is DruckMinderer druckMinderer)
				{
					// Value throws if no flow rate was computed for the section.
					var volumenstrom = teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom.Value;
					var kVDruckverlust = druckMinderer.GetKvDruckVerlust(volumenstrom);
					// The remaining outlet is the inlet minus the Kv loss at the section flow,
					// floored to whole hPa, for example 5000 − 437.6 = 4562.4 → 4562. It is used
					// only in message texts.
					var verbleibenderAusgangsdruck = Talrovel.Common.Domaintypes.Thermodynamik.Druck.FromHPa(
						System.Math.Floor((druckRegulierungsEinheit.Verbraucher.BerechneterEingangsdruck.Value - kVDruckverlust).InHPa));
					// A drop of zero or less is an error, and the Kv and minimum-drop checks below
					// are then skipped.
					if (druckDifferenz <= Common.Domaintypes.Thermodynamik.DruckVerlust.Zero)
					{
						yield return MessageFactory.CreateMessage(new InvalidBauteilException(druckRegulierungsEinheit, DitaTextFactory.DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(
							druckRegulierungsEinheit.Verbraucher.BerechneterEingangsdruck.Value.GetGlobalDisplayStringInHPa(),
							druckRegulierungsEinheit.StartBauteil.Merkmale.BerechneterMindestVersorgungsdruck.Value.GetGlobalDisplayStringInHPa(),
							verbleibenderAusgangsdruck.GetGlobalDisplayStringInHPa())), MessageLevel.Error);
					}
					else
					{
						var minimuAusgangsdruckAbweichung = Common.Domaintypes.Thermodynamik.DruckVerlust.FromHPa(200);
						// A Kv loss larger than the available drop is an error. Otherwise a drop
						// under 200 hPa gives only an info. For example, a drop of 150 with a Kv
						// loss of 100 → info.
						if (kVDruckverlust > druckDifferenz)
						{
							yield return MessageFactory.CreateMessage(new InvalidBauteilException(druckMinderer, DitaTextFactory.TW_DruckMindererAusserhalbRegelbereich(
								DruckverlustHPaGlobalizer.Global.GetDisplayString(kVDruckverlust), DruckHPaGlobalizer.Global.GetDisplayString(druckRegulierungsEinheit.Verbraucher.BerechneterEingangsdruck.Value),
								DruckHPaGlobalizer.Global.GetDisplayString(druckRegulierungsEinheit.StartBauteil.Merkmale.BerechneterMindestVersorgungsdruck.Value), DruckHPaGlobalizer.Global.GetDisplayString(verbleibenderAusgangsdruck))), MessageLevel.Error);
						}
						else if (druckDifferenz < minimuAusgangsdruckAbweichung)
						{
							yield return MessageFactory.CreateMessage(new InvalidBauteilException(druckMinderer, DitaTextFactory.TW_DruckMindererDifferenzZuKlein(DruckverlustHPaGlobalizer.Global.GetDisplayString(druckDifferenz), DruckverlustHPaGlobalizer.Global.GetDisplayString(minimuAusgangsdruckAbweichung))), MessageLevel.Information);
						}
					}
					// The size check runs regardless of the pressure results and is skipped when
					// there is no product or no nominal size.
					if (druckMinderer.Produkt?.Nennweite != null && druckMinderer.Produkt.Nennweite > teilstrecke.Rohr.Nennweite)
					{
						yield return MessageFactory.CreateMessage(new InvalidBauteilException(druckRegulierungsEinheit, DitaTextFactory.TW_DruckMindererGroesserAlsTeilstrecke()), MessageLevel.Warning);
					}
				}
				// For a booster, a drop of zero or more means the outlet is not above the inlet.
				// For example, 3000 in and 3000 out → 0 → error.
				if (druckRegulierungsEinheit is DruckErhöhungsAnlage && druckDifferenz >= Common.Domaintypes.Thermodynamik.DruckVerlust.Zero)
				{
					yield return MessageFactory.CreateMessage(new InvalidBauteilException(druckRegulierungsEinheit, DitaTextFactory.DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(
						druckRegulierungsEinheit.Verbraucher.BerechneterEingangsdruck.Value.GetGlobalDisplayStringInHPa(), druckRegulierungsEinheit.StartBauteil.Merkmale.BerechneterMindestVersorgungsdruck.Value.GetGlobalDisplayStringInHPa())), MessageLevel.Error);
				}
			}
		}
		#endregion
	}
}
