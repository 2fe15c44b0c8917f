using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class RegenwasserOptionsExtensions
    {
        /// <summary>
        /// Berechnet die Abflussmenge Qr in l/s (siehe Gleichung (3), VDI 3805 Blatt 16:2021).
        /// 
        /// Gibt Null zurück, wenn der Abflussbeiwert nicht gefunden bzw. unterstützt wird.
        /// </summary>
        public static Volumenstrom? BerechneSollabflussNachFläche(this RegenwasserOptionen regenwasserOptionen, Entwässerungsablauf entwässerungsablauf, Fläche zuEntwässerndeFläche, string abflussBeiwertId, bool istNotentwässerungsSchutz)
        {
            // Roof drains use the roof-area rain event and yard drains the open-area event; any
            // other drain type is treated as emergency drainage.
            if (entwässerungsablauf is Dachablauf)
                return regenwasserOptionen.TryBerechneDachSollAbfluss(zuEntwässerndeFläche, abflussBeiwertId);
            else if (entwässerungsablauf is Hofablauf)
                return regenwasserOptionen.TryBerechneGrundstückSollAbfluss(zuEntwässerndeFläche, abflussBeiwertId);
            else
                return regenwasserOptionen.TryBerechneNotentwässerungsSollAbfluss(zuEntwässerndeFläche, abflussBeiwertId, istNotentwässerungsSchutz);
        }

        /// <summary>
        /// Berechnet die zu entwässernde Fläche der Teilstrecken mit der Abflussmenge Qr in l/s (formelmäßige Umstellung von Gleichung (3), VDI 3805 Blatt 16:2021).
        /// 
        /// Gibt Null zurück, wenn der Abflussbeiwert nicht gefunden bzw. unterstützt wird.
        /// </summary>
        public static Fläche? TryBerechneFlächeNachSollAbfluss(this RegenwasserOptionen regenwasserOptionen, Entwässerungsablauf entwässerungsablauf, Volumenstrom regenwasserAbfluss, string abflussBeiwertId, bool istNotentwässerungsSchutz)
        {
            // Same dispatch as the forward calculation, so an area computed here reproduces the
            // runoff for the same drain type.
            if (entwässerungsablauf is Dachablauf)
                return regenwasserOptionen.TryBerechneFlächeBeiDachAbfluss(regenwasserAbfluss, abflussBeiwertId);
            else if (entwässerungsablauf is Hofablauf)
                return regenwasserOptionen.TryBerechneFlächeBeiGrundstückAbfluss(regenwasserAbfluss, abflussBeiwertId);
            else
                return regenwasserOptionen.TryBerechneFlächeBeiNotentwässerungsAbfluss(regenwasserAbfluss, abflussBeiwertId, istNotentwässerungsSchutz);
        }

        /// <summary>
        /// Berechnet die Abflussmenge bei Dachablauf in l/s (siehe Gleichung (3), VDI 3805 Blatt 16:2021).
        /// 
        /// Gibt Null zurück, wenn der Abflussbeiwert nicht gefunden bzw. unterstützt wird.
        /// </summary>
        public static Volumenstrom? TryBerechneDachSollAbfluss(this RegenwasserOptionen regenwasserOptionen, Fläche zuEntwässerndeFläche, string abflussBeiwertId)
        {
            if (!AbflussbeiwertUtils.TryGet(abflussBeiwertId, regenwasserOptionen.CustomAbflussbeiwerte, out AbflussbeiwertDetails abflussBeiwert))
                return null;

            // A missing rain intensity falls back to zero, so the runoff becomes 0 l/s instead of
            // null; null only signals an unknown runoff coefficient.
            var regenspende = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Dachfläche) ?? Regenspende.Zero;

            // Rain intensity is per hectare and area is in m², so dividing by 10000 converts m² to
            // ha. Example: 300 l/(s·ha) × Cs 1.0 × 100 m² / 10000 = 3 l/s.
            return Volumenstrom.FromLtrProSek(regenspende.InLtrProSekHa * abflussBeiwert.SpitzenAbflussbeiwertCs.Value * zuEntwässerndeFläche.InM2 / (100 * 100));
        }

        /// <summary>
        /// Berechnet die Abflussmenge bei Hofablauf in l/s (siehe Gleichung (3), VDI 3805 Blatt 16:2021).
        /// 
        /// Gibt Null zurück, wenn der Abflussbeiwert nicht gefunden bzw. unterstützt wird.
        /// </summary>
        public static Volumenstrom? TryBerechneGrundstückSollAbfluss(this RegenwasserOptionen regenwasserOptionen, Fläche zuEntwässerndeFläche, string abflussBeiwertId)
        {
            if (!AbflussbeiwertUtils.TryGet(abflussBeiwertId, regenwasserOptionen.CustomAbflussbeiwerte, out AbflussbeiwertDetails abflussBeiwert))
                return null;

            // Uses the open-area rain event instead of the roof event; otherwise the same formula
            // as for roof drains.
            var regenspende = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Freifläche) ?? Regenspende.Zero;

            return Volumenstrom.FromLtrProSek(regenspende.InLtrProSekHa * abflussBeiwert.SpitzenAbflussbeiwertCs.Value * zuEntwässerndeFläche.InM2 / (100 * 100));
        }

        /// <summary>
        /// Berechnet die zu entwässernde Fläche bei Dachablauf mit der Abflussmenge Qr in l/s (formelmäßige Umstellung von Gleichung (3), VDI 3805 Blatt 16:2021).
        /// 
        /// Gibt Null zurück, wenn der Abflussbeiwert nicht gefunden bzw. unterstützt wird.
        /// </summary>
        private static Fläche? TryBerechneFlächeBeiDachAbfluss(this RegenwasserOptionen regenwasserOptionen, Volumenstrom regenwasserAbfluss, string abflussBeiwertId)
        {
            if (!AbflussbeiwertUtils.TryGet(abflussBeiwertId, regenwasserOptionen.CustomAbflussbeiwerte, out AbflussbeiwertDetails abflussBeiwert))
                return null;

            var regenspende = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Dachfläche) ?? Regenspende.Zero;

            // Inverse of the runoff formula, area = Q × 10000 / (r × Cs). A zero rain intensity
            // from the fallback or a zero Cs makes this divide by zero, giving infinity or NaN as
            // a double.
            return Fläche.FromM2(regenwasserAbfluss.InLtrProSek * 100 * 100 / regenspende.InLtrProSekHa / abflussBeiwert.SpitzenAbflussbeiwertCs.Value);
        }

        /// <summary>
        /// Berechnet die zu entwässernde Fläche bei Hofablauf mit der Abflussmenge Qr in l/s (formelmäßige Umstellung von Gleichung (3), VDI 3805 Blatt 16:2021).
        /// 
        /// Gibt Null zurück, wenn der Abflussbeiwert nicht gefunden bzw. unterstützt wird.
        /// </summary>
        private static Fläche? TryBerechneFlächeBeiGrundstückAbfluss(this RegenwasserOptionen regenwasserOptionen, Volumenstrom regenwasserAbfluss, string abflussBeiwertId)
        {
            if (!AbflussbeiwertUtils.TryGet(abflussBeiwertId, regenwasserOptionen.CustomAbflussbeiwerte, out AbflussbeiwertDetails abflussBeiwert))
                return null;

            var regenspende = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Freifläche) ?? Regenspende.Zero;

            // Example: 3 l/s × 10000 / 300 l/(s·ha) / 1.0 = 100 m².
            return Fläche.FromM2(regenwasserAbfluss.InLtrProSek * 100 * 100 / regenspende.InLtrProSekHa / abflussBeiwert.SpitzenAbflussbeiwertCs.Value);
        }

        /// <summary>
        /// Berechnet die Abflussmenge Qr bei Notentwässerung in l/s (siehe Gleichung (3), VDI 3805 Blatt 16:2021).
        /// 
        /// Gibt Null zurück, wenn der Abflussbeiwert nicht gefunden bzw. unterstützt wird.
        /// </summary>
        public static Volumenstrom? TryBerechneNotentwässerungsSollAbfluss(this RegenwasserOptionen regenwasserOptionen, Fläche zuEntwässerndeFläche, string abflussBeiwertId, bool istNotentwässerungsSchutz)
        {
            if (!AbflussbeiwertUtils.TryGet(abflussBeiwertId, regenwasserOptionen.CustomAbflussbeiwerte, out AbflussbeiwertDetails abflussBeiwert))
                return null;

            Volumenstrom sollWert;

            var regenspende = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Notentwässerung) ?? Regenspende.Zero;

            // With protection the full emergency intensity applies with coefficient 1.0; otherwise
            // only the part above the roof runoff counts, r_emergency minus r_roof × Cs.
            if (istNotentwässerungsSchutz)
                sollWert = Volumenstrom.FromLtrProSek(regenspende.InLtrProSekHa * zuEntwässerndeFläche.InM2 * 1.0 / (100 * 100));
            else
            {
                var regenspendeDach = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Dachfläche) ?? Regenspende.Zero;

                // The result can become negative when the roof intensity times Cs exceeds the
                // emergency intensity. Example: (500 - 300 × 1.0) × 100 m² / 10000 = 2 l/s.
                sollWert = Volumenstrom.FromLtrProSek((regenspende.InLtrProSekHa - regenspendeDach.InLtrProSekHa * abflussBeiwert.SpitzenAbflussbeiwertCs.Value) * zuEntwässerndeFläche.InM2 * 1.0 / (100 * 100));
            }

            return sollWert;
        }

        /// <summary>
        /// Berechnet die zu entwässernde Fläche bei der Notentwässerung mit der Abflussmenge Qr in l/s (formelmäßige Umstellung von Gleichung (3), VDI 3805 Blatt 16:2021).
        /// 
        /// Gibt Null zurück, wenn der Abflussbeiwert nicht gefunden bzw. unterstützt wird.
        /// </summary>
        private static Fläche? TryBerechneFlächeBeiNotentwässerungsAbfluss(this RegenwasserOptionen regenwasserOptionen, Volumenstrom regenwasserAbfluss, string abflussBeiwertId, bool istNotentwässerungsSchutz)
        {
            if (!AbflussbeiwertUtils.TryGet(abflussBeiwertId, regenwasserOptionen.CustomAbflussbeiwerte, out AbflussbeiwertDetails abflussBeiwert))
                return null;

            Fläche sollWert;

            var regenspende = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Notentwässerung) ?? Regenspende.Zero;

            if (istNotentwässerungsSchutz)
                sollWert = Fläche.FromM2(regenwasserAbfluss.InLtrProSek / regenspende.InLtrProSekHa * (100 * 100));
            else
            {
                var regenspendeDach = regenwasserOptionen.TryGetRegenspende(regenwasserOptionen.Dachfläche) ?? Regenspende.Zero;

                // Inverse of the difference form; when the difference is zero the division yields
                // infinity.
                sollWert = Fläche.FromM2(regenwasserAbfluss.InLtrProSek / (regenspende.InLtrProSekHa - regenspendeDach.InLtrProSekHa * abflussBeiwert.SpitzenAbflussbeiwertCs.Value) * (100 * 100));
            }

            return sollWert;
        }

        /// <summary>
        /// Gibt die Regenspende eines Regenereignisses abhängig von der gewählten Regenspendenkarte zurück.
        /// 
        /// Gibt Null zurück, wenn die Regenspende nicht gefunden bzw. unterstützt wird.
        /// </summary>
        public static Regenspende? TryGetRegenspende(this RegenwasserOptionen regenwasserOptionen, Regenereignis regenereignis)
        {
            var regenspendenInfos = regenwasserOptionen.RegenspendenInfos;

            // Without rain-intensity info there is no value; the callers above turn this null into
            // zero.
            if (regenspendenInfos == null)
                return null;

            return regenspendenInfos.TryGetRegenspende(regenereignis);
        }

        /// <summary>
        /// Rechnung nach Gleichung (3), VDI 3805 Blatt 16:2021
        /// </summary>
        /// <param name="eingehenderRegenwasserabflussQr">[l/s] Maßgebender Regenwasserabfluss Qr</param>
        /// <param name="eingehendeRegenspende">[l/(s*ha)] Regenspende r der Eingehende Teilstrecke (Standard DIN EN 752)</param>
        /// <param name="regenspendeGrundstück">[l/(s*ha)] Regenspende r des Grundstücks</param>
        public static Volumenstrom KonvertiereRegenwasserabfluss(Volumenstrom eingehenderRegenwasserabflussQr, Regenspende eingehendeRegenspende, Regenspende regenspendeGrundstück)
        {
            // Wenn die Regenspenden gleich sind, dann keine Konvertierung notwendig
            if (Math.Abs(eingehendeRegenspende.InLtrProSekHa - regenspendeGrundstück.InLtrProSekHa) < double.Epsilon)
                return eingehenderRegenwasserabflussQr;

            // Scales the runoff linearly to the target intensity. Example: 6 l/s at 300 l/(s·ha)
            // becomes 6 / 300 × 200 = 4 l/s at 200 l/(s·ha). A zero incoming intensity divides by
            // zero.
            return Volumenstrom.FromLtrProSek(eingehenderRegenwasserabflussQr.InLtrProSek / eingehendeRegenspende.InLtrProSekHa * regenspendeGrundstück.InLtrProSekHa);
        }
    }
}
