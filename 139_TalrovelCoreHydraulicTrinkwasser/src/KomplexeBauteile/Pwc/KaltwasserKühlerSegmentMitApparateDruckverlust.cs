/*
 * Extends the cooler segment with a pressure loss computed from a Kv value fetched through a
 * replaceable callback each time it is asked. A missing or non-positive Kv value yields zero loss
 * instead of a calculation.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc
{
    using System;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.Physics.Hydraulics;
    using Talrovel.Core.Hydraulic.Anschlüsse;
    using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Material.TechnicalData;

    /// <summary>
    /// Apparat, dessen Druckverlust aus einem von außen vorgegebenen Kv-Wert berechnet wird.
    /// Der Kv-Wert wird über einen Callback ermittelt.
    /// </summary>
	[Serializable]
    public class KaltwasserKühlerSegmentMitApparateDruckverlust : KaltwasserKühlerSegment, IApparateDruckverlust
    {
        /// <summary>
        /// Supplied by the owner at construction and replaced through SetKvWertCallback after
        /// deserialization; invoking it while null would throw NullReferenceException.
        /// </summary>
        private Func<KvWert?> _getKvWert;

        public KaltwasserKühlerSegmentMitApparateDruckverlust(
                AnschlussCollection anschlüsse,
                string unterBauteilName,
                Func<KvWert?> getKvWert) : base(anschlüsse, unterBauteilName)
        {
            this._getKvWert = getKvWert;
            this.Anschlüsse = anschlüsse;
        }

        /// <summary>
        /// The operating case and regelDifferenz are ignored; only the design flow matters.
        /// </summary>
        public DruckVerlust BerechneDruckverlust(BetriebsFall betriebsFall, Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            return this.BerechneDruckverlust(auslegungsVolumenstrom);
        }

        public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            var kvWert = this._getKvWert();
            // For example a Kv of zero or null returns DruckVerlust.Zero, while a positive Kv goes
            // to HydraulicCalculator together with the design flow.
            return kvWert.HasValue && kvWert > KvWert.Zero
                           ? HydraulicCalculator.BerechneDruckverlust(kvWert.Value, auslegungsVolumenstrom)
                           : DruckVerlust.Zero;
        }

        /// <summary>
        /// KaltwasserKühler.OnDeserialize uses this to rebind the callback to the deserialized
        /// cooler.
        /// </summary>
        public void SetKvWertCallback(Func<KvWert?> func)
        {
            this._getKvWert = func;
        }
    }
}
