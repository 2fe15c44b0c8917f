/*
 * The flow part of the internal heat exchanger. Its parent is cast to the handover station. Its
 * description comes from the station, and its pressure loss comes from the station's heating Kv
 * value together with the design flow.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Windows.Media.Media3D;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation
{
    [Serializable]
    public class WärmeVerbraucherInternVorlaufSegment : BauteilMitZweiAnschlüssen, IHeizungsVerbraucherWiderstand
    {
        #region Properties

        /// <summary>
        /// A direct cast, so a parent of another type throws an exception whenever this property is
        /// read.
        /// </summary>
        public new WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz ParentBauteil => (WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz)base.ParentBauteil;

        #endregion

        #region Construction

        /// <param name="anschlüsse"></param>
        public WärmeVerbraucherInternVorlaufSegment(AnschlussCollection anschlüsse)
        {
            Anschlüsse = anschlüsse;
        }

        #endregion

        #region IWiderstand
        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            // Ignores the flow direction. Because the station's GetBeschreibung is empty, the
            // result is just the parenthesised medium of Anschluss1.
            return $"{ParentBauteil.GetBeschreibung()} ({Anschluss1.Medium})";
        }

        public DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur, Durchmesser innenDurchMesser, Fließrichtung teilstreckenFließrichtung)
        {
            // Uses only the station's heating Kv value and the design flow. The fluid,
            // temperature, diameter and direction are not used. KvWertHeizung must be set before
            // this is called.
            return HydraulicCalculator.BerechneDruckverlust(ParentBauteil.Merkmale.KvWertHeizung.Value, auslegungsVolumenstrom);
        }
        #endregion
    }
}
