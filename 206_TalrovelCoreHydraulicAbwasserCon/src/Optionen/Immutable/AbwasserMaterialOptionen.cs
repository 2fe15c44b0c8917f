/*
 * Immutable holder for one switch that turns quantity take-off for pre-wall elements and fittings
 * on or off.
 */
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class AbwasserMaterialOptionen
    {
        public AbwasserMaterialOptionen(bool massenermittlungVorwandelementeUndArmaturen)
        {
            MassenermittlungVorwandelementeUndArmaturen = massenermittlungVorwandelementeUndArmaturen;
        }

        /// <summary>
        /// Defaultwert steht in <see cref="DefaultMassenermittlungVorwandelementeUndArmaturen"/>
        /// </summary>
        public bool MassenermittlungVorwandelementeUndArmaturen { get; }

        /// <summary>
        /// The constructor does not apply this constant. Callers must pass it themselves to get the
        /// default.
        /// </summary>
        public const bool DefaultMassenermittlungVorwandelementeUndArmaturen = true;
    }
}
