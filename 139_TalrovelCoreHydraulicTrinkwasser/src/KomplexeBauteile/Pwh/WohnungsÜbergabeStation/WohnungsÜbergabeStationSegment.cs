/*
 * A two-connection segment tied to its owning station, which it asks for connection positions and
 * whose main component's name it uses in its description.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation
{
    [Serializable]
    public class WohnungsÜbergabeStationSegment : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        public WohnungsÜbergabeStation WohnungsÜbergabeStation { get; }

        public WohnungsÜbergabeStationSegment(WohnungsÜbergabeStation wohnungsÜbergabeStation)
        {
            WohnungsÜbergabeStation = wohnungsÜbergabeStation;
        }

        public WohnungsÜbergabeStationSegment(WohnungsÜbergabeStation wohnungsÜbergabeStation, AnschlussCollection anschlüsse)
            : this(wohnungsÜbergabeStation)
        {
            Anschlüsse = anschlüsse;
        }

        #region Anschlüsse

        /// <summary>
        /// Delegating lets internal node positions be derived from the station's outer connections.
        /// </summary>
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            return WohnungsÜbergabeStation.GetAnschlussPosition(anschluss);
        }

        #endregion


        #region Implementation of IIstBauteilMitAuslegungsAbhängigerBeschreibung

        /// <summary>
        /// The flow direction is ignored; the text is the main component's display name followed by
        /// the medium of Anschluss1.
        /// </summary>
        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            return $"{HauptBauteil.DisplayName} ({Anschluss1.Medium})";
        }

        #endregion
    }
}
