/*
 * Checks downpipe sections of the wastewater section model for bends, validating vacuum flow paths
 * and the remaining flow paths in separate passes. Within each pass, paths that end in the same
 * last downpipe are checked only once. For each group, the downpipe sections of the first path are
 * walked fitting by fitting in flow direction, measuring the angle against the previous fitting's
 * inlet point. Fittings chosen by BestimmeZuIgnorierendeEinbauteile at the start and end of the
 * run cannot trigger a bend. A vacuum downpipe with a bend beyond the threshold, or a gravity
 * downpipe whose summed horizontal offset exceeds MaxVersprung, yields one error listing the
 * involved components.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Hydraulik = Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
    internal class WinkelInFallleitungsValidierung : AbwasserTeilstreckenModellValidationRule
    {
        /// <summary>
        /// Threshold in degrees: an angle counts as a bend only when it lies outside the range from
        /// -10 to +10 degrees, so exactly 10 degrees passes.
        /// </summary>
        public const int MindestWinkelVersprungInFallleitung = 10;
        /// <summary>
        /// Limit for the horizontal offset summed over one non-vacuum downpipe section; only a sum
        /// strictly greater than one metre is reported.
        /// </summary>
        public static readonly Länge MaxVersprung = Länge.FromMeter(1);

        public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen)
        {
            var result = new List<IMessage>();
            
            // Materialised once because it is used both for validation and as the exclusion set
            // below.
            var vakuumFließwege = teilstreckenModell.Fließwege.OfType<IVakuumFließweg>().ToArray();
            
            result.AddRange(ValidiereFallleitungen(vakuumFließwege));
            
            // Except uses the default equality comparer and also drops duplicates, so each
            // remaining path is validated once.
            var abwasserGravitationsFließwege = teilstreckenModell.Fließwege.Except(vakuumFließwege);
            
            result.AddRange(ValidiereFallleitungen(abwasserGravitationsFließwege));
            return result;
        }

        internal IEnumerable<IMessage> ValidiereFallleitungen(IEnumerable<IAbwassersystemFließweg> fließwege)
        {
            // Grouping by the last downpipe means paths that drain through the same final downpipe
            // produce one check instead of one per path; TryGetLetzteFallleitung is evaluated
            // twice per path, once for the filter and once for the key.
            var letzteFallleitungenNachFließweg = fließwege
                .Where(fw => fw.TryGetLetzteFallleitung() != null)
                .GroupBy(fw => fw.TryGetLetzteFallleitung());

            var result = new List<IMessage>();
            
            foreach (var gruppe in letzteFallleitungenNachFließweg)
            {
                // Only the first path of a group is used, so its downpipe sections in flow
                // direction stand for the whole group.
                var fallleitungenInFließrichtung = gruppe.First().TeilstreckenInFließrichtung
                    .Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung)
                    .ToArray();
                
                // The check is an iterator; AddRange enumerates it here, which is when the ignored
                // fittings are determined and the messages are built.
                result.AddRange(PrüfeAufWinkelInFallleitungen(fallleitungenInFließrichtung));
            }

            return result;
        }

        internal IEnumerable<IMessage> PrüfeAufWinkelInFallleitungen(Teilstrecke[] fallleitungenInFließrichtung)
        {
            // Declared outside the section loop, so the previous point and fitting carry over
            // between sections and the first fitting of a section is measured against the last
            // fitting of the previous one.
            Point3D? letzterPunkt = null;
            Einbauteil? letzteEinbauteil = null;
            var ignorierte = BestimmeZuIgnorierendeEinbauteile(fallleitungenInFließrichtung);
            var ignorierteSet = ignorierte.ToHashSet();
            foreach (var fallleitung in fallleitungenInFließrichtung)
            {
                // Reset for each downpipe section, so offsets are summed per section, not over the
                // whole run.
                Länge versatzBisLetzteFallteitung = Länge.Zero;
                var abgelaufeneEinbauteile = new List<IRohrnetzBauteil>();
                
                // MultiZetaWertBauteil entries are skipped entirely; they neither take part in the
                // angle measurement nor become the previous fitting.
                var einbauteile = fallleitung.Einbauteile.Where(eb => eb is not Talrovel.Core.Hydraulic.Bauteile.Einbauteile.MultiZetaWertBauteil).ToArray();

                var winkelInFallleitungVerhindert = false;
                foreach (var einbauteil in einbauteile)
                {
                    var eingangsAnschluss = einbauteil.GetEingangsAnschluss(fallleitung.AuslegungsFließrichtung);
                    
                    var position = eingangsAnschluss.TryGetAnschlussPosition();
                    var positionAnderesAnschluss = eingangsAnschluss.TryGetAnderenAnschluss()?.TryGetAnschlussPosition();

                    // An angle needs three points: the previous fitting's inlet position and both
                    // connection positions of this fitting. Because letzterPunkt and
                    // letzteEinbauteil are always set together, letzteEinbauteil is never null
                    // inside this branch.
                    if (letzterPunkt != null && position != null && positionAnderesAnschluss != null)
                    {
                        var winkel = Winkel.FromGrad(WinkelErkennungsRegel.GetAngleBetweenConnectedLineSegments(
                            letzterPunkt.Value,
                            positionAnderesAnschluss.Value,
                            position.Value));

                        // A bend is skipped when either fitting of the pair is in the ignored set,
                        // so short end segments and foot pieces cannot cause an error on their
                        // own.
                        if ((winkel > Winkel.FromGrad(MindestWinkelVersprungInFallleitung) || winkel < Winkel.FromGrad(-MindestWinkelVersprungInFallleitung)) &&
                            !ignorierteSet.Contains(einbauteil) && 
                            !ignorierteSet.Contains(letzteEinbauteil))
                        {
                            if (fallleitung.Medium == Hydraulik.Medium.Vakuumwasser)
                            {
                                // For vacuum any bend is an error; both fittings of the pair are
                                // recorded, and duplicates are removed later with Distinct.
                                abgelaufeneEinbauteile.Add(letzteEinbauteil.HauptBauteil);
                                abgelaufeneEinbauteile.Add(einbauteil.HauptBauteil);
                                winkelInFallleitungVerhindert = true;
                            }
                            else
                            {
                                // The horizontal offset is taken between Anschluss1 and its other
                                // connection, independent of flow direction. Example: bends with
                                // horizontal offsets of 0.4 m and 0.7 m in one section sum to 1.1
                                // m, which exceeds 1 m and marks the section.
                                var letzterPunktEinbauteil = einbauteil.Anschluss1.TryGetAnschlussPosition();
                                var letzterPunktEinbauteilAnderesAnschluss = einbauteil.Anschluss1.TryGetAnderenAnschluss()?.TryGetAnschlussPosition();
                                if (letzterPunktEinbauteil != null && letzterPunktEinbauteilAnderesAnschluss != null)
                                {
                                    Länge horizontal = default, vertikal = default;
                                    VersatzBerechnung.BerechneHorizontalenUndVertikalenVersatz(letzterPunktEinbauteil.Value, letzterPunktEinbauteilAnderesAnschluss.Value, out horizontal, out vertikal);
                                    if (horizontal > Länge.Zero)
                                    {
                                        versatzBisLetzteFallteitung += horizontal;
                                        abgelaufeneEinbauteile.Add(einbauteil.HauptBauteil);
                                    }
                                }

                                // Checked after every bend, but the message is only built after
                                // the section is finished, when the sum holds all offsets of the
                                // section.
                                if (versatzBisLetzteFallteitung > MaxVersprung)    
                                    winkelInFallleitungVerhindert = true;
                            }
                        }
                    }

                    // Updated even when position is null, which suppresses the angle check for the
                    // next fitting.
                    letzterPunkt = position;
                    letzteEinbauteil = einbauteil;
                }

                if (winkelInFallleitungVerhindert)
                {
                    if (fallleitung.Medium == Hydraulik.Medium.Vakuumwasser)
                    {
                        // At most one message per downpipe section; continue skips the gravity
                        // message for vacuum sections.
                        yield return MessageFactory.CreateMessage(new InvalidBauteilException(abgelaufeneEinbauteile.Distinct(),
                            DitaTextFactory.AW_VAC_WinkelInSteigleitung()),
                            MessageLevel.Error);

                        continue;
                    }

                    var bauteile = abgelaufeneEinbauteile.Distinct();
                    // Both lengths are formatted in metres for the message text.
                    var maxVersprung = MaxVersprung.GetGlobalDisplayStringInM();
                    var versatz = versatzBisLetzteFallteitung.GetGlobalDisplayStringInM();
                    yield return MessageFactory.CreateMessage(new InvalidBauteilException(bauteile, DitaTextFactory.AW_ZuLangerVersprungInFallleitung(maxVersprung, versatz)),
                        MessageLevel.Error);
                }
            }
        }

        private IEnumerable<Einbauteil> BestimmeZuIgnorierendeEinbauteile(Teilstrecke[] fallleitungen)
        {
            var ignorierte = new List<Einbauteil>();

            // First requires at least one downpipe section; with a single section, the first and
            // last section are the same.
            var ersteFallleitung = fallleitungen.First();
            var ersteNichtGenerierteBauteile = ersteFallleitung.Einbauteile.FirstOrDefault(eb => eb.IstGeneriertesBauteil == false);
            
            // At the start of the run, the first non-generated fitting is ignored when it is a
            // pipe segment no longer than MaxFasenVersatz, or a VakuumFußstück or
            // BottomTurnBackFlip.
            if (ersteNichtGenerierteBauteile is PipeSegment segment && segment.Länge <= AbwasserTeilstreckenTypErmittlungsRegel.MaxFasenVersatz)
            {
                ignorierte.Add(ersteNichtGenerierteBauteile);
            }
            else if (ersteNichtGenerierteBauteile is (VakuumFußstück or BottomTurnBackFlip))
            {
                ignorierte.Add(ersteNichtGenerierteBauteile);
            }
            
            var letzteFallleitung = fallleitungen.Last();
            // Reverse before Take(2) puts the very last non-generated fitting first, so
            // LastOrDefault below yields the second-to-last one and FirstOrDefault the last one;
            // with a single fitting both refer to it, with none both are null.
            var letzteNichtGenerierteBauteile = letzteFallleitung.Einbauteile.Where(eb => eb.IstGeneriertesBauteil == false).Reverse().Take(2).ToArray();
            
            var letztePipeSegment = letzteNichtGenerierteBauteile.LastOrDefault();
            var vorLetztePipeSegment = letzteNichtGenerierteBauteile.FirstOrDefault();
            
            if (letztePipeSegment is PipeSegment leutesSegment && leutesSegment.Länge <= AbwasserTeilstreckenTypErmittlungsRegel.MaxFasenVersatz)
            {
                ignorierte.Add(letztePipeSegment);
            }

            // Prevents adding the same fitting twice when only one non-generated fitting exists.
            if (letztePipeSegment != vorLetztePipeSegment)
            {
                if (vorLetztePipeSegment is PipeSegment vorLetztespipeSegment && vorLetztespipeSegment.Länge <= AbwasserTeilstreckenTypErmittlungsRegel.MaxFasenVersatz)
                {
                    ignorierte.Add(vorLetztePipeSegment);
                }
            }
            
            return ignorierte;
        }
    }
}
