/*
 * The base segment type for the handover station's pipe sections. It holds a reference to the
 * owning station, which is fixed at construction. It defers connection positions to that station
 * and builds its description from the main component's display name and the medium.
 */
using System;
using System.Windows.Media.Media3D;

using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation
{
    [Serializable]
    public class WohnungsÜbergabeStationHeizungSegment : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        public WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz WohnungsÜbergabeStation { get; }

        public WohnungsÜbergabeStationHeizungSegment(WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz wohnungsÜbergabeStation)
        {
            WohnungsÜbergabeStation = wohnungsÜbergabeStation;
        }

        /// <summary>
        /// Chains to the owner-only constructor first, then replaces the connection collection with
        /// the supplied one.
        /// </summary>
        public WohnungsÜbergabeStationHeizungSegment(WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz wohnungsÜbergabeStation, AnschlussCollection anschlüsse)
            : this(wohnungsÜbergabeStation)
        {
            Anschlüsse = anschlüsse;
        }

        /// <summary>
        /// Segments have no geometry of their own, so positions come from the station.
        /// </summary>
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            return WohnungsÜbergabeStation.GetAnschlussPosition(anschluss);
        }

        #region IIstBauteilMitAuslegungsAbhängigerBeschreibung
        /// <summary>
        /// Ignores the flow direction. For example, a flow segment of a station named "WÜS 1"
        /// yields "WÜS 1 (HeizwasserVorlauf)" if the medium prints by name.
        /// </summary>
        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            return $"{HauptBauteil.DisplayName} ({Anschluss1.Medium})";
        }
        #endregion
    }
}
