/*
 * Base for rules that narrow the pipe sizes a section may use so that none is smaller than a given
 * minimum pipe. TryReduziereVerfügbareRohre trims the section's candidate array in the shared
 * dictionary, records a reason on the section and reports whether anything changed. Subclasses can
 * override the logging hook, which does nothing by default, and the reason text.
 */
namespace Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung {

    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Material.TechnicalData.Extensions;
    using Talrovel.Material.TechnicalData.RohreFormstücke;
    using Teilstrecke = Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke;

    public abstract class VerfügbareRohreKorrekturRegel {
        /// <summary>
        /// Returns false and leaves the dictionary and the section's reasons untouched when the
        /// section has no entry or no pipe is removed.
        /// </summary>
        protected bool TryReduziereVerfügbareRohre(Teilstrecke teilstrecke, IRohr mindestRohrGröße, Medium mediumVonAusgehenderTeilstrecke,
                                                   IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, bool zuKorrigierendeTeilstreckeIstNachfolgendeTeilstrecke = true) {
            if (verfügbareTeilstreckenRohre.ContainsKey(teilstrecke) is false)
                return false;

            var rohre = verfügbareTeilstreckenRohre[teilstrecke];
            // Only leading entries are dropped: with sizes 15, 18, 22 and minimum 18 the result is
            // 18, 22, which removes all smaller pipes only when the array is ordered ascending.
            var reduzierteRohre = rohre.SkipWhile(r => r.IstRohrKleiner(mindestRohrGröße)).ToArray();

            // If every pipe is below the minimum, only the last one is kept, so the section still
            // has one pipe to choose from.
            if (reduzierteRohre.Any() is false) {
                reduzierteRohre = new[] { rohre.Last() };
            }

            // The first pipe already meets the minimum, so there is nothing to change or record.
            if (reduzierteRohre.Length == rohre.Length)
                return false;

            verfügbareTeilstreckenRohre[teilstrecke] = reduzierteRohre;
            var auslegungsGrund = GetAuslegungsGrund(mindestRohrGröße, mediumVonAusgehenderTeilstrecke, zuKorrigierendeTeilstreckeIstNachfolgendeTeilstrecke);
            teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(auslegungsGrund);
            LoggerWriteLine($"Kleinstes Rohr für {teilstrecke.Medium}{teilstrecke.Merkmale.TeilstreckenNummer}({teilstrecke.TeilstreckenId}) auf {reduzierteRohre.First()} gesetzt: {auslegungsGrund}");
            return true;
        }

        protected virtual void LoggerWriteLine(string text) {
        }

        /// <summary>
        /// The flag decides whether the minimum is reported as coming from the preceding section
        /// (false) or the following one (true).
        /// </summary>
        protected virtual string GetAuslegungsGrund(IRohr mindestRohrGröße, Medium mediumVonAusgehenderTeilstrecke, bool zuKorrigierendeTeilstreckeIstNachfolgendeTeilstrecke) {
            if (zuKorrigierendeTeilstreckeIstNachfolgendeTeilstrecke is false) {
                return Hydraulic.GetGrundNennweiteVorhergehendeTeilstrecke(mindestRohrGröße.Nennweite.ToString(), mediumVonAusgehenderTeilstrecke.ToString());
            }
            return Hydraulic.GetGrundNennweiteNachfolgendeTeilstrecke(mindestRohrGröße.Nennweite.ToString(), mediumVonAusgehenderTeilstrecke.ToString());
        }
    }
}
