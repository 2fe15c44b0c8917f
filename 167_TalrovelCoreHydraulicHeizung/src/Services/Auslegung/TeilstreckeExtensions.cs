/*
 * Writes the heating data of a section's design case, the only operating case these methods touch.
 * KopiereMassenströmeUndLeistungen takes over another section's flows, powers, volume flow and
 * temperatures. SetzeDatenfürEinspritzLeitung derives an injection line's values as the mixer's
 * return minus its supply. It does this through SetzeMassenströme and SetzeLeistungen, which
 * rebuild the flow and power objects while keeping the section's existing temperatures and
 * simultaneity factors.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
	public static class TeilstreckeExtensions
	{
		/// <summary>
		/// Makes the target section match the source in the design case; the source is only read.
		/// </summary>
		public static void KopiereMassenströmeUndLeistungen(
			this Teilstrecke teilstrecke,
			Teilstrecke source)
		{
			// Here q holds the source's heating data and quelle holds the target's, which gets
			// overwritten.
			var q = source.AuslegungsFall.GetHeizungsDaten();
			var quelle = teilstrecke.AuslegungsFall.GetHeizungsDaten();
			quelle.TeilstreckenMassenströme = q.TeilstreckenMassenströme;
			quelle.TeilstreckenLeistungen = q.TeilstreckenLeistungen;
			quelle.Volumenstrom = q.Volumenstrom;
			teilstrecke.AuslegungsTemperatur = source.AuslegungsTemperatur;
			teilstrecke.FluidTemperatur = source.FluidTemperatur;
		}

		/// <summary>
		/// Replaces only the five mass flows. Fluid, the per-use temperatures and both simultaneity
		/// factors are carried over from the section's current values, so those must already be
		/// set. The generator flow is left unset.
		/// </summary>
		public static void SetzeMassenströme(this Teilstrecke teilstrecke,
											 Massenstrom heizung,
											 Massenstrom tweZentral,
											 Massenstrom tweDezentral,
											 Massenstrom tweDezentralVorrang,
											 Massenstrom tweZentralVorrang)
		{
			var tsHD = teilstrecke.AuslegungsFall.GetHeizungsDaten();
			// The five mass flows are passed to the constructor in a different order from this
			// method's parameters, so callers must follow the parameter order shown here.
			tsHD.TeilstreckenMassenströme = new TeilstreckenMassenströme(tsHD.Fluid,
																		 heizung,
																		 tweZentral,
																		 tweZentralVorrang,
																		 tweDezentral,
																		 tweDezentralVorrang,
																		 tsHD.TeilstreckenMassenströme
																			 .TemperaturHeizung,
																		 tsHD.TeilstreckenMassenströme
																			 .TemperaturTweZentral,
																		 tsHD.TeilstreckenMassenströme
																			 .TemperaturTweZentralVorrang,
																		 tsHD.TeilstreckenMassenströme
																			 .TemperaturTweDezentral,
																		 tsHD.TeilstreckenMassenströme
																			 .TemperaturTweDezentralVorrang,
																		 tsHD.TeilstreckenMassenströme.GleichzeitigkeitsFaktor,
																		 tsHD.TeilstreckenMassenströme
																			 .GleichzeitigkeitsFaktorVorrang,
																		 null);
		}

		/// <summary>
		/// Replaces the five powers and the generator power, which may be null. The existing
		/// TeilstreckenLeistungen must be set, because both simultaneity factors are read from it.
		/// </summary>
		public static void SetzeLeistungen(this Teilstrecke teilstrecke,
										   Leistung heizung,
										   Leistung tweZentral,
										   Leistung tweDezentral,
										   Leistung tweDezentralVorrang,
										   Leistung tweZentralVorrang,
										   Leistung? erzeugerLeistung)
		{
			var tsHD = teilstrecke.AuslegungsFall.GetHeizungsDaten();
			// The factors are read before the object is replaced, so they carry over unchanged.
			var gleichzeitigkeitsFaktor = tsHD.TeilstreckenLeistungen.GleichzeitigkeitsFaktor;
			var gleichzeitigkeitsFaktorVorrang = tsHD.TeilstreckenLeistungen.GleichzeitigkeitsFaktorVorrang;
			tsHD.TeilstreckenLeistungen = new TeilstreckenLeistungen(heizung,
																	 tweZentral,
																	 tweZentralVorrang,
																	 tweDezentral,
																	 tweDezentralVorrang,
																	 gleichzeitigkeitsFaktor,
																	 gleichzeitigkeitsFaktorVorrang,
																	 erzeugerLeistung);
		}

		/// <summary>
		/// Each injection-line value is the mixer's outgoing return value minus its incoming supply
		/// value. For example, a heating mass flow of 0.5 in the return and 0.3 in the supply gives
		/// 0.2. No check stops a result from going negative when the supply value is larger. The
		/// section's fluid, simultaneity factors and per-use temperatures must already be set.
		/// </summary>
		public static void SetzeDatenfürEinspritzLeitung(this Teilstrecke teilstrecke,
														 MischerSchaltung mischerSchaltung)
		{
			var mischerVorlaufHD = mischerSchaltung.EingehendeVorlaufTeilstrecke.AuslegungsFall.GetHeizungsDaten();
			var mischerRücklaufHD = mischerSchaltung.AusgehendeRücklaufTeilstrecke.AuslegungsFall.GetHeizungsDaten();
			var tsHD = teilstrecke.AuslegungsFall.GetHeizungsDaten();
			teilstrecke.SetzeMassenströme(mischerRücklaufHD.TeilstreckenMassenströme.MassenstromHeizung -
										  mischerVorlaufHD.TeilstreckenMassenströme.MassenstromHeizung,
										  mischerRücklaufHD.TeilstreckenMassenströme.MassenstromTweZentral -
										  mischerVorlaufHD.TeilstreckenMassenströme.MassenstromTweZentral,
										  mischerRücklaufHD.TeilstreckenMassenströme.MassenstromTweDezentral -
										  mischerVorlaufHD.TeilstreckenMassenströme.MassenstromTweDezentral,
										  mischerRücklaufHD.TeilstreckenMassenströme
											  .MassenstromTweDezentralVorrang -
										  mischerVorlaufHD.TeilstreckenMassenströme
											  .MassenstromTweDezentralVorrang,
										  mischerRücklaufHD.TeilstreckenMassenströme.MassenstromTweZentralVorrang -
										  mischerVorlaufHD.TeilstreckenMassenströme.MassenstromTweZentralVorrang);

			// The generator power is passed as null, in the same way that SetzeMassenströme leaves
			// the generator flow unset.
			teilstrecke.SetzeLeistungen(mischerRücklaufHD.TeilstreckenLeistungen.Heizung -
										mischerVorlaufHD.TeilstreckenLeistungen.Heizung,
										mischerRücklaufHD.TeilstreckenLeistungen.TweZentral -
										mischerVorlaufHD.TeilstreckenLeistungen.TweZentral,
										mischerRücklaufHD.TeilstreckenLeistungen.TweDezentral -
										mischerVorlaufHD.TeilstreckenLeistungen.TweDezentral,
										mischerRücklaufHD.TeilstreckenLeistungen.TweDezentralVorrang -
										mischerVorlaufHD.TeilstreckenLeistungen.TweDezentralVorrang,
										mischerRücklaufHD.TeilstreckenLeistungen.TweZentralVorrang -
										mischerVorlaufHD.TeilstreckenLeistungen.TweZentralVorrang,
										null);
			// The volume flow is derived by the same return-minus-supply subtraction.
			tsHD.Volumenstrom = mischerRücklaufHD.Volumenstrom - mischerVorlaufHD.Volumenstrom;
			// Both temperatures come from the mixer's return section, not from its supply.
			teilstrecke.AuslegungsTemperatur = mischerSchaltung.AusgehendeRücklaufTeilstrecke.AuslegungsTemperatur;
			teilstrecke.FluidTemperatur = mischerSchaltung.AusgehendeRücklaufTeilstrecke.FluidTemperatur;
		}
	}
}
