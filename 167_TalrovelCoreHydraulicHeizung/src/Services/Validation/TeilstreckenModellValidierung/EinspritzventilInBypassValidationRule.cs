/*
 * Checks that injection valves and injection-line transitions in a heating segment model sit only
 * where they belong, and reports each violation as a fatal-error message. Each MischerSchaltung of
 * every thermal distribution system is examined: bypass circuits must hold exactly one component
 * that is an Einspritzventil, and injection circuits exactly one ÜbergangEinspritzleitung that is
 * not. Every component found on a circuit's Einspritzleitung is recorded in one shared set,
 * whatever that circuit's result. Afterwards, any ÜbergangEinspritzleitung in the model's segments
 * that never entered the set is reported as misplaced, so the circuit checks must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Exceptions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.TeilstreckenModellValidierung
{
	/// <summary>
	/// Overprueft ob sich alle Einspritzventile in einem Bypassmischer befinden
	/// </summary>
	public class EinspritzventilInBypassValidationRule : ITeilstreckenModellValidationRule<HeizungsErfassungsOptionen>
	{

		/// <summary>
		/// Fuehrt die Ueberpruefung aus
		/// </summary>
		/// <param name="teilstreckenModell">Das gechekte TsM</param>
		/// <param name="optionen">Optionen</param>
		/// <returns>Aggregierte Meldungen</returns>
		public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell, HeizungsErfassungsOptionen optionen)
		{
			// The cast throws InvalidCastException when the model is not a
			// HeizungsTeilstreckenModell.
			var hrTsm = (HeizungsTeilstreckenModell)teilstreckenModell;
			return ÜberprüfeEinspritzventile(hrTsm.ThermischeVerteilsysteme, hrTsm.AlleTeilstrecken);
		}

		/// <summary>
		/// Uberprueft die Einspritzventile
		/// </summary>
		/// <param name="verteilsysteme">Alle Verteilsysteme</param>
		/// <param name="alleTeilstrecken">Alle Teilstrecken</param>
		/// <returns>Aggregierte Meldungen</returns>
		internal IEnumerable<IMessage> ÜberprüfeEinspritzventile(IEnumerable<IThermischesVerteilsystem> verteilsysteme, IEnumerable<Teilstrecke> alleTeilstrecken)
		{
			var messages = new List<IMessage>();
			// Filled by the circuit checks and consumed by the Except below; membership uses the
			// components' own equality.
			var überprüfteVentile = new HashSet<IRohrnetzBauteil>();

			foreach (var verteilsystem in verteilsysteme)
			{
				messages.AddRange(ÜberprüfeVerteilsystem(verteilsystem, überprüfteVentile));
			}

			// Distinct keeps a component that appears in several segments from being reported
			// twice; the query is lazy but is only enumerated after the loop above has filled the
			// set.
			var unsauberesEinspritzventil = alleTeilstrecken.SelectMany(ts => ts.Bauteile.OfType<ÜbergangEinspritzleitung>()).Distinct().Except(überprüfteVentile);

			foreach (var ventil in unsauberesEinspritzventil)
			{
				// Picks the message text by kind: an Einspritzventil gets its own text, and any
				// other transition gets the generic one.
				var text = ventil is Einspritzventil
					? DitaTextFactory.EinspritzventilAusserhalbVonBypass()
					: DitaTextFactory.UebergangEinspritzleitungAusserhalbVonBypass();
				messages.Add(MessageFactory.CreateMessage(new InvalidBauteilException(ventil, text), MessageLevel.FatalError));
			}

			return messages;
		}

		/// <summary>
		/// Ueberprueft einzelne Verteilsysteme
		/// </summary>
		/// <param name="verteilsystem">Das zu ueberpruefende Verteilsystem</param>
		/// <param name="überprüfteVentile">Die bereits geprueften Ventile</param>
		/// <returns>Aggregierte Meldungen</returns>
		private IEnumerable<IMessage> ÜberprüfeVerteilsystem(IThermischesVerteilsystem verteilsystem, ISet<IRohrnetzBauteil> überprüfteVentile)
		{
			var messages = new List<IMessage>();

			// Mixer systems that are not MischerSchaltung are skipped, as are circuits of any
			// other SchaltungsArt; their components never enter the set and so are reported later
			// as misplaced.
			foreach (var mischSystem in verteilsystem.MischSysteme.OfType<MischerSchaltung>())
			{
				if (mischSystem.SchaltungsArt == SchaltungsArt.BypassSchaltung)
				{
					messages.AddRange(ÜberprüfeObBypassSchaltungGenau1EinspritzventilEnthält(mischSystem, überprüfteVentile));
				}

				if (mischSystem.SchaltungsArt == SchaltungsArt.EinspritzSchaltung)
				{
					messages.AddRange(ÜberprüfeObEinspritzSchaltungGenau1ÜbergangEinspritzleitungEnthält(mischSystem, überprüfteVentile));
				}

			}

			return messages;
		}

		/// <summary>
		/// Ueberprueft, ob genau ein Einspritzventil fuer die Bypass-Schaltung enthalten ist
		/// </summary>
		/// <param name="bypassSchaltung">Die Mischerschaltung</param>
		/// <param name="überprüfteVentile">Die bereits geprueften Ventile</param>
		/// <returns>Aggregierte Meldungen</returns>
		private IEnumerable<IMessage> ÜberprüfeObBypassSchaltungGenau1EinspritzventilEnthält(MischerSchaltung bypassSchaltung, ISet<IRohrnetzBauteil> überprüfteVentile)
		{
			// Distinct makes a component that lies in two segments of the same line count once.
			var einspritzventile = bypassSchaltung.Einspritzleitung.SelectMany(ts => ts.Bauteile.OfType<ÜbergangEinspritzleitung>()).Distinct().ToArray();

			// Registered before counting, so surplus or wrong-kind components are flagged only
			// here and not again as misplaced.
			foreach (var ventil in einspritzventile)
			{
				überprüfteVentile.Add(ventil);
			}

			// Zero found gives a missing-valve message; one found passes only if it is an
			// Einspritzventil; two or more fall to the else branch.
			if (einspritzventile.Length <= 1)
			{
				if (!einspritzventile.Any() || !(einspritzventile.Single() is Einspritzventil))
				{
					var message = MessageFactory.CreateMessage(new FehlendesEinspritzventilException(bypassSchaltung.Einspritzleitung, DitaTextFactory.EinspritzventilFehltInBypass()), MessageLevel.FatalError);
					return new IMessage[] { message };
				}

			}
			else
			{
				// The first component is accepted and the rest are flagged, so three found yields
				// one message naming two components.
				var message = MessageFactory.CreateMessage(new InvalidBauteilException(einspritzventile.Skip(1), DitaTextFactory.MehrAls1Einspritzventil()), MessageLevel.FatalError);
				return new IMessage[] { message };
			}
			return Enumerable.Empty<IMessage>();
		}

		/// <summary>
		/// Ueberprueft, ob genau ein Uebergang Einspritzleitung fuer die Einspritz-Schaltung enthalten ist
		/// </summary>
		/// <param name="einspritzSchaltung">Die Mischerschaltung</param>
		/// <param name="überprüfteVentile">Die bereits geprueften Ventile</param>
		/// <returns>Aggregierte Meldungen</returns>
		private IEnumerable<IMessage> ÜberprüfeObEinspritzSchaltungGenau1ÜbergangEinspritzleitungEnthält(MischerSchaltung einspritzSchaltung, ISet<IRohrnetzBauteil> überprüfteVentile)
		{
			var einspritzventile = einspritzSchaltung.Einspritzleitung.SelectMany(ts => ts.Bauteile.OfType<ÜbergangEinspritzleitung>()).Distinct().ToArray();

			foreach (var ventil in einspritzventile)
			{
				überprüfteVentile.Add(ventil);
			}

			if (einspritzventile.Length <= 1)
			{
				// Mirrors the bypass check: a lone component that is an Einspritzventil counts as
				// a missing transition, just like finding none.
				if (!einspritzventile.Any() || einspritzventile.Single() is Einspritzventil)
				{
					var message = MessageFactory.CreateMessage(new FehlenderÜbergangEinspritzleitungException(einspritzSchaltung.Einspritzleitung, DitaTextFactory.UebergangEinspritzleitungFehltInEinspritzschaltung()), MessageLevel.FatalError);
					return new IMessage[] { message };
				}

			}
			else
			{
				// As with bypass circuits, everything after the first found component is named in
				// the single message.
				var message = MessageFactory.CreateMessage(new InvalidBauteilException(einspritzventile.Skip(1), DitaTextFactory.MehrAls1UebergangEinspritzleitungBauteil()), MessageLevel.FatalError);
				return new IMessage[] { message };
			}
			return Enumerable.Empty<IMessage>();
		}
	}
}
