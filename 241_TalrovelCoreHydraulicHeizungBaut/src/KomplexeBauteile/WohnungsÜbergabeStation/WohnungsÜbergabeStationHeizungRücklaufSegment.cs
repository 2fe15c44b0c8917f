/*
 * A return segment of the handover station that can also receive a return temperature. Setting
 * that temperature writes it straight onto the owning station's RücklaufTemperatur, which is the
 * only state this class changes.
 */
using System;
using System.Windows.Media.Media3D;

using Talrovel.Common.Domaintypes.Thermodynamik;

using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation
{
    [Serializable]
    public class WohnungsÜbergabeStationHeizungRücklaufSegment : WohnungsÜbergabeStationHeizungSegment, IIstRücklaufTemperaturBestimmendesSegment
    {
        public WohnungsÜbergabeStationHeizungRücklaufSegment(WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz wohnungsÜbergabeStation)
            : base(wohnungsÜbergabeStation)
        { }

        public WohnungsÜbergabeStationHeizungRücklaufSegment(WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz wohnungsÜbergabeStation, AnschlussCollection anschlüsse)
            : base(wohnungsÜbergabeStation, anschlüsse)
        { }


        #region IIstRücklaufTemperaturBestimmendesSegment
        /// <summary>
        /// Stores the value on the station rather than on the segment. A null clears the station's
        /// value.
        /// </summary>
        public void SetRücklaufTemperatur(Temperatur? rücklaufTemperatur)
        {
            WohnungsÜbergabeStation.RücklaufTemperatur = rücklaufTemperatur;
        }
        #endregion
    }
}
