/*
 * Runs the discharge-time check for the draw-off flow paths of a drinking-water design result, and
 * writes its findings back onto the paths and into the shared message collection. Execute first
 * stores flush volumes on the cold flow paths and stagnation temperatures on every non-heating
 * segment. It then walks each draw-off path to set its draw-off flow rate and, for consumers under
 * the 30-second rule, its discharge time. A path over the configured maximum raises a warning, and
 * a success message follows whenever qualifying non-recirculating paths exist.
 */
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Messages.Services;


namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    internal class AusstoßzeitErmittlungsRegel
    {
        #region Felder

        /// <summary>
        /// Does all the physical calculations; this class only decides which path gets which result
        /// and what to report.
        /// </summary>
        private readonly IAusstoßzeitErmittlungsService _ausstoßzeitErmittlungsService;
        /// <summary>
        /// Warnings and the success message are added here rather than returned, so the caller
        /// reads them from this collection.
        /// </summary>
        private readonly IMessageCollection _messageCollection;

        #endregion

        #region Konstruktoren

        public AusstoßzeitErmittlungsRegel(IAusstoßzeitErmittlungsService ausstoßzeitErmittlungsService, IMessageCollection messageCollection)
        {
            _ausstoßzeitErmittlungsService = ausstoßzeitErmittlungsService;
            _messageCollection = messageCollection;
        }

        #endregion

        #region Methoden

        public void Execute(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, StagnationBeiTerminierungsbauteilenValidierungsOptionen options)
        {

            // zu spülendes Volumen für Kaltfließwege ermitteln
            BerechneZuSpülendesVolumenFürKaltFließwege(auslegungsErgebnis.Fließwege.OfType<IPwcPwhEntnahmeFließweg>(), options);

            // Runs before the per-path loop, so every segment already carries its stagnation
            // temperature when the loop's service calls receive the paths.
            ErmittleTeilstreckenStagnationsTemperaturen(auslegungsErgebnis, options);

            var einzelEntnahmeFließwege = auslegungsErgebnis.Fließwege.OfType<IPwcPwhEntnahmeFließweg>().ToArray();
            // Holds the paths whose consumer has the 30-second rule or is flush-relevant. A
            // flush-relevant consumer without the 30-second rule gets only a flow rate below, and
            // its Austoßzeit is left as it was.
            var einzelEntnahmeFließwegeMit30SekRegelOded = einzelEntnahmeFließwege
                .Select(fließweg => new { fließweg, verbraucher = fließweg.GetVerbraucher() })
                .Where(a => a.verbraucher.Merkmale.Is30SekundenRegel || a.verbraucher.Merkmale.IstSpülrelevant)
                .Select(a => a.fließweg)
                .ToHashSet();

            // With no draw-off paths there is nothing to report, so neither warnings nor the
            // success message are produced, though the first two steps have already run.
            if (!einzelEntnahmeFließwege.Any())
            {
                return;
            }

            foreach (var einzelEntnahmeFließweg in einzelEntnahmeFließwege)
            {
                // Paths of any other medium are skipped entirely and keep their previous flow rate
                // and discharge time.
                if (einzelEntnahmeFließweg.Medium == Medium.PWC ||
                    einzelEntnahmeFließweg.Medium == Medium.PWH ||
                    einzelEntnahmeFließweg.Medium == Medium.KaltwasserZirkulation ||
                    einzelEntnahmeFließweg.Medium == Medium.PWH_C)
                {
                    // A single unflushed, non-circulating drinking-water segment makes the whole
                    // path's discharge time unusable, so the time is cleared and no flow rate is
                    // computed.
                    if (einzelEntnahmeFließweg.Teilstrecken.Any(
                        ts => ts.Merkmale.TeilstreckenTyp?.IsTrinkwasser() == true &&
                        ts.AuslegungsFall.GetTrinkwasserDaten().IstGespült == false &&
                        ts.IstZirkulierend == false))
                    {
                        einzelEntnahmeFließweg.Austoßzeit = null;
                        continue;
                    }


                    // Computed for every remaining path, whether or not a discharge time follows.
                    einzelEntnahmeFließweg.ZapfVolumenstrom = _ausstoßzeitErmittlungsService.BerechneZapfvolumenstrom(einzelEntnahmeFließweg, options.AusstoßzeitBerechnungsArt);

                    if (einzelEntnahmeFließwegeMit30SekRegelOded.Contains(einzelEntnahmeFließweg) && einzelEntnahmeFließweg.GetVerbraucher().Merkmale.Is30SekundenRegel)
                    {
                        if (einzelEntnahmeFließweg.Medium == Medium.PWH)
                        {
                            // Warm-water paths take their time from the path itself, while the
                            // other media go through the service with the temperature and
                            // stagnation limits.
                            einzelEntnahmeFließweg.Austoßzeit = einzelEntnahmeFließweg.GetAusstoßzeitPwh();
                        }
                        else if (einzelEntnahmeFließweg.Medium == Medium.PWC ||
                                 einzelEntnahmeFließweg.Medium == Medium.KaltwasserZirkulation ||
                                 einzelEntnahmeFließweg.Medium == Medium.PWH_C)
                        {

                            einzelEntnahmeFließweg.Austoßzeit = _ausstoßzeitErmittlungsService.GetAusstoßzeitBeiKaltwasser(einzelEntnahmeFließweg, options.MaxPwcTemperatur, options.MaxStagnationszeit);
                        }

                        // TimeSpan.MaxValue from either source is turned into null, so it is never
                        // compared against the limit or shown as a time.
                        if (einzelEntnahmeFließweg.Austoßzeit == System.TimeSpan.MaxValue)
                        {
                            einzelEntnahmeFließweg.Austoßzeit = null;
                        }
                        else if (einzelEntnahmeFließweg.Austoßzeit > options.MaxAusstoßzeit &&
                                 einzelEntnahmeFließweg.Medium != Medium.KaltwasserZirkulation && einzelEntnahmeFließweg.Medium != Medium.PWH_C)
                        {
                            // The warning is attached to the path's last segment.
                            var teilstreckeMitHoechsterStagnationsTemperatur = einzelEntnahmeFließweg.Teilstrecken.Last();

                            // Times are shown as whole seconds, so 42.6 s becomes "43".
                            var ausstoßZeit = einzelEntnahmeFließweg.Austoßzeit.Value.TotalSeconds.ToString("F0");
                            var durationStringMaxStagnationszeit = GetDurationStringMaxStagnationszeit(options.MaxStagnationszeit);
                            var maxAusstoßZeit = options.MaxAusstoßzeit.TotalSeconds.ToString("F0");
                            var ausstoßzeitGrenzwertÜberschreitung = new InvalidTeilstreckenException(
                                            teilstreckeMitHoechsterStagnationsTemperatur,
                                            DitaTextFactory.AusstosszeitUeberschreitetGrenzwert(maxAusstoßZeit, durationStringMaxStagnationszeit, ausstoßZeit));
                            _messageCollection.Add(MessageFactory.CreateMessage(ausstoßzeitGrenzwertÜberschreitung, Messages.Contracts.MessageLevel.Warning), true);
                        }
                    }
                }
            }
            // Recirculating paths never raise the warning above, so the success message needs at
            // least one non-recirculating path in the set. It is offered whether or not the loop
            // added a warning, and it is keyed by the warning text's name.
            if (einzelEntnahmeFließwegeMit30SekRegelOded.Any(fw => fw.Medium != Medium.KaltwasserZirkulation && fw.Medium != Medium.PWH_C))
            {
                var durationStringMaxStagnationszeit = GetDurationStringMaxStagnationszeit(options.MaxStagnationszeit);
                var maxAusstoßZeit = options.MaxAusstoßzeit.TotalSeconds.ToString("F0");
                _messageCollection.TryAddSuccessMessage(DitaTextFactory.AusstosszeitUeberschreitetGrenzwert_Success(maxAusstoßZeit, durationStringMaxStagnationszeit), nameof(DitaTextFactory.AusstosszeitUeberschreitetGrenzwert));
            }
        }

        /// <summary>
        /// Folds days into hours and formats the result as colon-separated groups of at least two
        /// digits, since the ':' in the minute and second formats is a literal. Three days give
        /// "72:00:00" and 1 h 30 min gives "01:30:00".
        /// </summary>
        private string GetDurationStringMaxStagnationszeit(System.TimeSpan duration) 
        {
            var hours = duration.Days * 24 + duration.Hours;
            return $"{hours:##00}{duration.Minutes:##:00}{duration.Seconds:##:00}";
        }

        private void ErmittleTeilstreckenStagnationsTemperaturen(IAuslegungsErgebnis auslegungsErgebnis, StagnationBeiTerminierungsbauteilenValidierungsOptionen options)
        {
            // berechne Stagnationstemperaturen für jede Teilstrecke, solange keine Entnahmen stattfinden
            foreach (var teilstrecke in auslegungsErgebnis.Teilstrecken.Where(ts => ts.Medium != Medium.Heizung))
            {
                // Every segment except heating ones gets its stagnation temperature for the
                // configured maximum stagnation time, which overwrites any earlier value.
                teilstrecke.AuslegungsFall.GetTrinkwasserDaten().StagnationsTemperatur = _ausstoßzeitErmittlungsService.BerechneStagnationsTemperatur(teilstrecke, options.MaxStagnationszeit, true);
            }
        }

        private void BerechneZuSpülendesVolumenFürKaltFließwege(System.Collections.Generic.IEnumerable<IPwcPwhEntnahmeFließweg> fließwege, StagnationBeiTerminierungsbauteilenValidierungsOptionen options)
        {
            // Only cold, recirculating cold and recirculating warm paths get a flush volume, and
            // plain warm-water paths keep whatever value they had.
            foreach (var fließweg in fließwege.Where(fw => fw.Medium == Common.Domaintypes.Hydraulik.Medium.PWC || fw.Medium == Common.Domaintypes.Hydraulik.Medium.KaltwasserZirkulation || fw.Medium == Common.Domaintypes.Hydraulik.Medium.PWH_C))
            {
                fließweg.ZuSpülendesPwcVolumen = _ausstoßzeitErmittlungsService.GetZuSpülendesVolumenBeiKaltwasser(fließweg, options.MaxPwcTemperatur, options.MaxStagnationszeit);
            }
        }

        #endregion
    }
}
