using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
	/// <summary>
	/// Diese Klasse stellt die Regeln zur Berechnung von Heizungsmischern zur Verfügung. 
	/// </summary>
	public class HeizungsMischerBerechnungsRegel
	{
		/// <summary>
		/// Berechnet die Massenströme, die in den Schaltungen und Leitungen eines Mischers fließen.
		/// </summary>
		public void BerechneMassenströmeFürMischerTeilstrecken(MischSystem[] mischSysteme)
		{
			// Only mixing circuits are processed, so other entries in the array are skipped, and
			// an empty array does nothing.
			foreach (var mischerSchaltung in mischSysteme.OfType<MischerSchaltung>())
			{
				var art = mischerSchaltung.SchaltungsArt;
				switch (art)
				{
					case SchaltungsArt.DirektMischung: // Einfache Mischung
						foreach (var teilstreckeBypass in mischerSchaltung.Bypass)
						{
							teilstreckeBypass.KopiereMassenströmeUndLeistungen(mischerSchaltung
								.EingehendeVorlaufTeilstrecke); //wie Vorlauf
						}

						foreach (var teilstrecke in mischerSchaltung.Einspritzleitung)
						{
							teilstrecke.KopiereMassenströmeUndLeistungen(mischerSchaltung
								.AusgehendeRücklaufTeilstrecke); //wie Mischer-Rücklauf
						}

						foreach (var teilstrecke in mischerSchaltung.EinspritzVerbindungVorlauf)
						{
							teilstrecke.KopiereMassenströmeUndLeistungen(mischerSchaltung
								.EingehendeVorlaufTeilstrecke); //wie Vorlauf
						}

						foreach (var teilstrecke in mischerSchaltung.EinspritzVerbindungRücklauf)
						{
							teilstrecke.KopiereMassenströmeUndLeistungen(mischerSchaltung
								.EingehendeVorlaufTeilstrecke); //wie Vorlauf
						}

						// This runs after the copy loop above, so the return-side connections take
						// the flows from the supply but the temperatures from the mixer return.
						foreach (var teilstrecke in mischerSchaltung.EinspritzVerbindungRücklauf)
						{
							// As in the Rückmischung case, the fluid temperature is taken from the
							// return's fluid temperature and the design temperature from the
							// return's design temperature.
							teilstrecke.FluidTemperatur = mischerSchaltung.AusgehendeRücklaufTeilstrecke.FluidTemperatur;
							teilstrecke.AuslegungsTemperatur =
								mischerSchaltung.AusgehendeRücklaufTeilstrecke.AuslegungsTemperatur;
						}

						break;
					case SchaltungsArt.IsoliertGespeist: //Vorlaufpumpe mischt in den Rücklauf
						foreach (var teilstreckeBypass in mischerSchaltung.Bypass)
						{
							teilstreckeBypass.KopiereMassenströmeUndLeistungen(mischerSchaltung
								.AusgehendeRücklaufTeilstrecke); //wie Rücklauf
						}

						break;
					case SchaltungsArt.Rückmischung: //Rückmischung bei einressigen Heizkörpern,
						foreach (var teilstreckeBypass in mischerSchaltung.Bypass)
						{
							teilstreckeBypass.KopiereMassenströmeUndLeistungen(mischerSchaltung
								.EingehendeVorlaufTeilstrecke); //wie Vorlauf
						}

						foreach (var teilstrecke in mischerSchaltung.EinspritzVerbindungVorlauf)
						{
							teilstrecke.KopiereMassenströmeUndLeistungen(mischerSchaltung
								.EingehendeVorlaufTeilstrecke); //wie Vorlauf
						}

						foreach (var teilstrecke in mischerSchaltung.EinspritzVerbindungRücklauf)
						{
							teilstrecke.KopiereMassenströmeUndLeistungen(mischerSchaltung
								.EingehendeVorlaufTeilstrecke); //wie Vorlauf
						}

						// The injection line carries the mixer's return flow minus its supply
						// flow, so the supply and return sections must already hold their sized
						// values before this runs.
						foreach (var teilstrecke in mischerSchaltung.Einspritzleitung)
						{
							//wie Mischer-Rücklauf abzgl Mischer-Vorlauf
							teilstrecke.SetzeDatenfürEinspritzLeitung(mischerSchaltung);
						}

						// This must come after the copy loop above, which set the supply
						// temperatures on the same sections.
						foreach (var teilstrecke in mischerSchaltung.EinspritzVerbindungRücklauf)
						{
							teilstrecke.FluidTemperatur = mischerSchaltung.AusgehendeRücklaufTeilstrecke.FluidTemperatur;
							teilstrecke.AuslegungsTemperatur =
								mischerSchaltung.AusgehendeRücklaufTeilstrecke.AuslegungsTemperatur;
						}

						break;
					// Only the bypass is filled here, and the injection sections keep whatever
					// values they already had.
					case SchaltungsArt.Heizkoerperregelung:
						foreach (var teilstreckeBypass in mischerSchaltung.Bypass)
						{
							teilstreckeBypass.KopiereMassenströmeUndLeistungen(mischerSchaltung
								.EingehendeVorlaufTeilstrecke); //wie Vorlauf
						}
						// Werden bei der Berechnung nicht gesetzt.
						break;
					// Any circuit type not handled above stops the whole calculation, including
					// the circuits that follow in the array.
					default:
						throw new TalrovelException(DitaText.Create_Deprecated("Mischerschaltung unbekannt", "MischerSchaltungNichtErkannt"));
				}
			}
		}
	}
}
