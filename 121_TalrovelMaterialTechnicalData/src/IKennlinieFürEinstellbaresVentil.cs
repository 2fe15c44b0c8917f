using System.Collections.Generic;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// Repräsentiert eine Kennlinie eines einstellbaren Ventils, jede Einstellung hat einen dazugehörigen Y-Wert.
    /// </summary>
    public interface IKennlinieFürEinstellbaresVentil<TValue>
    {
        /// <summary>
        /// Gibt den Y-Wert (Hub) für eine bestimmte Ventileinstellung zurück.
        /// </summary>
        /// <param name="ventilEinstellung">Ventileinstellung</param>
        /// <returns>Y-Wert</returns>
        TValue GetYWert(VentilEinstellung ventilEinstellung);
        /// <summary>
        /// Alle zur Verfügung stehenden Ventileinstellungen für diese Kennlinie
        /// </summary>
        IEnumerable<VentilEinstellung> Einstellungen { get; }
        /// <summary>
        /// Gibt für einen bestimmten Y-Wert die entsprechende Ventileistellung zurück.
        /// </summary>
        VentilEinstellung GetVentilEinstellung(TValue value, bool nearest = false, bool prev = false, bool forceHitValue = false);
        /// <summary>
        /// Lowest and highest Y value over all settings of the characteristic, as bounds for
        /// GetVentilEinstellung; their meaning when the characteristic holds no settings is left to
        /// the implementation.
        /// </summary>
        TValue MinimalerYWert { get; }
        /// <summary>
        /// Lowest and highest Y value over all settings of the characteristic; keep them consistent
        /// with the entries of Kennlinie.
        /// </summary>
        TValue MaximalerYWert { get; }
        /// <summary>
        /// Die Kennlinie vom Ventil
        /// </summary>
        Dictionary<VentilEinstellung, TValue> Kennlinie { get; }
        /// <summary>
        /// Gibt den y-Wert einer bestimmten Einstellung als Zahl zurück.
        /// </summary>
        /// <param name="ventilEinstellung">Die gewünschte Einstellung</param>
        /// <returns>Den zugehörigen y-Wert</returns>
        double GetVentilEinstellungAsNumerisch(VentilEinstellung ventilEinstellung);
    }
}
