/*
 * For every distributor in a design result, the code fetches the distributor's pipe sections and
 * checks that the nominal width of the first pipe leaving it does not exceed the minimal
 * connection diameter of the product's side socket. Execute calls Validate once per distributor
 * and keeps only the non-null results, so each wrongly placed distributor yields exactly one
 * message. Validate returns null, meaning no finding, whenever the check cannot be made: there is
 * no product, no side socket, no section holding the first segment, or no pipe on that section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    /// <summary>
    /// Behebt die Abhängigkeit zwischen dem TrinkwasserVerteilerCalculator und dem Bauteil Kombiverteiler.
    /// Der Bauteil Kombiverteiler wird nach den Berechnungsschritten erzeugt.
    /// Mit dieser Prüfung wird sichergestellt, dass der Verteiler 'richtig' eingebaut wurde (keine Warnung im Rechenergebnis angezeigt wird).
    /// </summary>
    class TrinkwasserVerteilerValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        public TrinkwasserVerteilerValidierungsRegel() : base(" Trinkwasserverteiler-Validierung", "Überprüft, ob der Trinkwasser-Verteiler an der 'richtigen' Stelle eingebaut wurde.")
        {
        }

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();
            // The distributors are collected into an array first, then GetTeilstrecken is called
            // once for each of them.
            foreach (var verteiler in auslegungsErgebnis.Bauteile.OfType<TrinkwasserVerteiler>().ToArray())
            {
                var teilstrecken = auslegungsErgebnis.GetTeilstrecken(verteiler);
                var message = Validate(verteiler,teilstrecken);
                if (message != null)
                {
                    messages.Add(message);
                }
            }
            return messages;
        }

        /// <summary>
        /// Returns null when the distributor is acceptable or cannot be checked, and otherwise a
        /// single message; Execute depends on that null convention.
        /// </summary>
        internal IMessage Validate(TrinkwasserVerteiler verteiler, Teilstrecke[] teilstrecken)
        {
            // Validierung macht keinen Sinn wenn der Seitliche Stutzenanschluss nicht definiert ist.
            // Also etagige Verteiler.
            if (verteiler.Produkt?.SeitlicherStutzenAnschluss == null)
            {
                return null;
            }
            // Berechnung vom Verteiler im Berechnungsergebnis erfolgt nach 'vorne' gerichtet, d.h. der erste Kreislauf im Kreis hat den Verteiler des letzten Kreislaufs.

            //Finde Teilstrecke, welche am Verteiler abgeht (von vorne nach hinten gerichtet)
            var ts = teilstrecken.FirstOrDefault(t => t.Einbauteile.Contains(verteiler.VerteilerSegmente.First()));
            // The section is found through the distributor's first segment, so at least one
            // segment must exist or First() throws; a section without a pipe has no nominal width
            // to compare.
            if (ts?.Rohr == null)
            {
                return null;
            }
            // Prüfung macht keinen Sinn, wenn der erste Abgang vom Verteiler ein Gewindefitting ist.
            var nennweiteFirstAbgang = ts.Rohr.Nennweite;

            // Ein etagiger Verteiler muss einen Seitlichen Stutzen besitzen
            // Der Seitliche Stutzen muss 'größer' sein als der Abgang vom Verteiler.
            var seitlicherMinimalerAnschlussDurchmesser = Convert.ToInt32(verteiler.Produkt.SeitlicherStutzenAnschluss.MinimalerVerbindungsdurchmesserInMillimeter);

            // Abgang ist kleiner als der mögliche seitliche Anschluss des Verteilers
            if (nennweiteFirstAbgang <= seitlicherMinimalerAnschlussDurchmesser)
            {
                // The boundary counts as valid: with a side socket minimum of 25 mm, an outlet of
                // DN 20 or DN 25 returns null, while DN 32 falls through to the warning.
                return null;
            }
            // The warning names the outlet's nominal width and is attached to the distributor
            // itself.
            return MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(verteiler, DitaTextFactory.TW_EtagenverteilerFalschEingebaut(nennweiteFirstAbgang.ToString())));
        }
    }
}
