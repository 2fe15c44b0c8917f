/*
 * Water-hardness check on pipe sections. It keeps the sections carrying drinking, fire, warm,
 * heating or make-up water whose section type is not TeilstreckenTyp.Trinkwasser, and reads the
 * hardness from each section's design case. Sections without a hardness value are skipped. The
 * others are tested against a temperature-dependent limit. All failing sections go into one
 * warning that states their count; a success message appears only if at least one section was
 * actually checked, and otherwise the result is an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    public class WasserhärteValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        public WasserhärteValidierungsRegel() : base("Wasserhärtevalidierung", "Prüft, ob die Grenzwerte zur Wasserhärte eingehalten werden")
        {
        }

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();

            var trinkwasserTeilstrecken = trinkwasserAuslegungsErgebnis.AlleTeilstrecken
                .Where(t => (t.Medium == Medium.Trinkwasser || t.Medium == Medium.Löschwasser || t.Medium == Medium.Wärmewasser || t.Medium == Medium.Heizwasser ||
                            t.Medium == Medium.Ergänzungswasser)
                            && t.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Trinkwasser);

            var invalidTeilstrecken = new List<Teilstrecke>();
            // Stays false when every section lacks a hardness value, which turns off the success
            // message so that an unchecked network is not reported as passing.
            var wasserhärtePrüfungDurchgeführt = false;

            foreach (var ts in trinkwasserTeilstrecken)
            {
                var temperatur = ts.FluidTemperatur;
                // Hardness comes from the section's design case, so sections that share a case
                // share a value, while the temperature comes from the section itself.
                var wasserhärte = ts.AuslegungsFall.GetTrinkwasserDaten().Wasserhärte;


                // Wenn nichts vorhanden, dann hat man an der Teilstrecke gar keine Werte für die Qualität des Trinkwassers
                // Habe in der Aufgabenstellung danach keine Grenzwerte gefunden
                if (wasserhärte == null)
                {
                    continue;
                }
                // Only a section with a real hardness value sets this flag; skipped sections never
                // do.
                wasserhärtePrüfungDurchgeführt = true;

                // Im Trinkwasser zu finden: 
                // * 2 °d ≙ 0,357 mmol/l Calciumhydrogenocarbonat und -sulfat, Härtebildner
                // * 0,5 °d ≙ 0,089 mmol/l Calciumcarbonat, CaCO3, Härtebildner

                // Alternative Darstellung von Wasserhärten in sog. „Härtegraden“ (bezogen auf unterschiedliche Basiseinheiten):
                // * deutsche Härte: °dH | mg/l CaO
                //   (1 °dH = 10 mg/l CaO; 1 mmol/l = 5,610 °dH = 56,10 mg/l CaO)
                // * französische Härte: °f | mg/l CaCO3
                //   (1 °f = 10 mg/l CaCO3; 1 mmol/l = 10 °f = 100,09 mg/l CaCO3)
                // * englische Härte: °e | mg/l CaCO3
                // * amerikanische Härte: ppm | mg/l CaCO3

                if (temperatur >= Temperatur.FromGradC(60) && wasserhärte >= Wasserhärte.FromGradDeutscherHärte(8.4) || wasserhärte >= Wasserhärte.FromGradDeutscherHärte(14))
                {
                    // Since && binds tighter than ||, a section fails at 14 °dH or more at any
                    // temperature, or at 8.4 °dH or more once the fluid reaches 60 °C; both limits
                    // are inclusive. For example, 10 °dH fails at 65 °C but passes at 50 °C.
                    invalidTeilstrecken.Add(ts);
                }
            }

            if (invalidTeilstrecken.Any())
            {
                // All failing sections are reported together in one warning, with their number
                // passed to the text as a string.
                var message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(invalidTeilstrecken, DitaTextFactory.TW_WasserhärteValidierung(invalidTeilstrecken.Count.ToString())), MessageLevel.Warning);
                messages.Add(message);
            }
            else if (wasserhärtePrüfungDurchgeführt)
            {
                var message = DitaTextFactory.TW_WasserhärteValidierung_Success().ToIMessage(MessageLevel.Success);
                messages.Add(message);
            }
            return messages;
        }
    }
}
