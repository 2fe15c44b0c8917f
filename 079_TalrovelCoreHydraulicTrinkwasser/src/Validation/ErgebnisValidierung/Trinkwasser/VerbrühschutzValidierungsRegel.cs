/*
 * Scald-protection check for mixing fixtures. It takes the mixing consumers marked as relevant and
 * drops those whose own flag disables the check, or whose flag is unset while the global option
 * for their variant is off (wash basins have one option, every other variant shares the shower and
 * bathtub option). Of the fixtures that remain, it counts those with an external drinking-water
 * connection whose node joins more than one installed part. Among those counted, fixtures without
 * scald protection are grouped by symbol id and reported once per group. A single success message
 * appears when all counted fixtures are protected, and nothing appears when none were counted.
 * Execute is an iterator, so the options are read only when the caller enumerates the result.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    public class VerbrühschutzValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        public VerbrühschutzValidierungsRegel() : base("Verbrühungsschutz-Validierung", "Prüft, ob nötigenfalls Mischverbraucher mit Verbrühungsschutz eingesetzt werden.")
        {
        }

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
        {
            var mischverbraucher = trinkwasserAuslegungsErgebnis.Bauteile.OfType<IMischVerbraucher>()
                .Where(b => b.Merkmale.IstVerbrühschutzRelevantFürVerbraucher).ToArray();

            var mischverbraucherMitExternenAnschlussCount = 0;
            var mischverbraucherOhneVSuT = new List<IMischVerbraucher>();

            foreach (var mv in mischverbraucher)
            {
                // The flag is a nullable bool: true always checks the fixture, false always skips
                // it, and null defers to the options. For example, a shower with a null flag is
                // skipped while DuscheUndBadewannenAufVerbrühschutzPrüfen is false.
                var prüfung = mv.Merkmale.AufVerbrühschutzPrüfen;
                // Wenn nicht aufvbs-geprüft werden soll, muss noch die pauschale Option für Waschtische, bzw Dusche & Badewanne zutreffen, damit Verbrühschutz-Warnung im Ergebnis angezeigt wird
                if (prüfung == false || (prüfung == null && !((mv.Merkmale.VerbraucherVariante == VerbraucherVariante.Waschtisch && options.TrinkwasserValidierungsOptionen.WaschtischeAufVerbrühschutzPrüfen)
                    || (mv.Merkmale.VerbraucherVariante != VerbraucherVariante.Waschtisch && options.TrinkwasserValidierungsOptionen.DuscheUndBadewannenAufVerbrühschutzPrüfen))))
                {
                    continue;
                }

                // Only external drinking-water connections that have a node are considered, and a
                // fixture counts once if any of those nodes has more than one attached part.
                if (mv.Anschlüsse.Where(a => a.IstExternerAnschluss && a.Medium == Medium.Trinkwasser && a.Node != null).Any(n => n.Node.AngeschlosseneEinbauteile.Count() > 1))
                {
                    mischverbraucherMitExternenAnschlussCount++;

                    if (!mv.Merkmale.HatVerbrühschutz)
                    {
                        mischverbraucherOhneVSuT.Add(mv);
                    }
                }
            }
            // With a count of zero the iterator ends without yielding, so neither a success nor an
            // error is reported.
            if (mischverbraucherMitExternenAnschlussCount > 0)
            {
                if (!mischverbraucherOhneVSuT.Any())
                {
                    yield return DitaTextFactory.TW_VerbruehSchutzFehlt_Success().ToIMessage(MessageLevel.Success);
                    yield break;
                }
                // Gruppiere auf Basis der SymbolId, wenn vorhanden der Eintrag group
                var groups = mischverbraucherOhneVSuT.GroupBy(mv => mv.BauteilSymbolId);
                foreach (var group in groups)
                {
                    var mv = group.First();
                    var symbolmitvbs = mv.Merkmale.SymbolMitVerbrühschutz;
                    if (!string.IsNullOrEmpty(symbolmitvbs))
                    {
                        // When a symbol with scald protection is known, the message offers
                        // replacing the whole group with it; in both branches deleting the part is
                        // disabled.
                        yield return
                            MessageFactory.CreateMessage(new InvalidBauteilExceptionWithReplaceQuickFix(symbolmitvbs, group, DitaTextFactory.TW_VerbruehSchutzFehlt(mv.DisplayName)) { CanDeleteBauteil = false });
                    }
                    else
                    {
                        yield return
                            MessageFactory.CreateMessage(new InvalidBauteilException(group, DitaTextFactory.TW_VerbruehSchutzFehlt(mv.DisplayName)) { CanDeleteBauteil = false });
                    }
                }
            }
        }
    }
}
