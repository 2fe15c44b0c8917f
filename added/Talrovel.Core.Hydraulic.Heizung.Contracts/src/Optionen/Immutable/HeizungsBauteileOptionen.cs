/*
 * Carries two design limits for heating components, a pressure-loss ceiling and a flow-velocity
 * ceiling, each stored exactly as passed and exposed read-only.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable
{
    /// <summary>
    /// Grenzwerte für die Auslegung von Heizungsbauteilen.
    /// </summary>
    [Serializable]
    public class HeizungsBauteileOptionen
    {
        /// <summary>
        /// Nothing is checked here: whatever DruckVerlust and StrömungsGeschwindigkeit values
        /// arrive become the limits.
        /// </summary>
        public HeizungsBauteileOptionen(DruckVerlust maxDruckverlustWärmemengenzähler, StrömungsGeschwindigkeit maxFließgeschwindigkeitHeizungsVerteiler)
        {
            MaxDruckverlustWärmemengenzähler = maxDruckverlustWärmemengenzähler;
            MaxFließgeschwindigkeitHeizungsVerteiler = maxFließgeschwindigkeitHeizungsVerteiler;
        }

        public DruckVerlust MaxDruckverlustWärmemengenzähler { get; }
        public StrömungsGeschwindigkeit MaxFließgeschwindigkeitHeizungsVerteiler { get; }
    }
}
