/*
 * Holds two settings for material quantity take-off: whether sanitary fixtures are counted, and
 * the length below which single connection lines are left out. Both are fixed at construction.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    [Serializable]
    public class TrinkwasserMaterialOptionen
    {
        public TrinkwasserMaterialOptionen(bool massenermittlungSanitäreEinrichtungsgegenstände, Länge unterdrückungVonEinzelanschlussLeitungenWennKleinerAls)
        {
            MassenermittlungSanitäreEinrichtungsgegenstände = massenermittlungSanitäreEinrichtungsgegenstände;
            // This threshold is set independently of the same-named one in
            // TrinkwasserErfassungOptionen.
            UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls = unterdrückungVonEinzelanschlussLeitungenWennKleinerAls;
        }

        public bool MassenermittlungSanitäreEinrichtungsgegenstände { get; }

        /// <summary>
        /// Minimale Längen von Einzelanschlussleitungen, die nicht mal erfasst werden (bzw. null)
        /// </summary>
        public Länge UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls { get; }
    }
}
