/*
 * Start component of a separation station, the point where the downstream network begins. It names
 * its connections EingangStartBauteil and AusgangStartBauteil, both carrying the station's medium.
 * It stores nothing but its station: its characteristics and positions are all read from the
 * station.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen
{
    [Serializable]
    public class TrennstationStartBauteil : BauteilMitZweiAnschlüssen, IStartBauteil
    {
        public Trennstation Trennstation { get; }

        public TrennstationStartBauteil(Trennstation trennstation, Medium medium)
        {
            Trennstation = trennstation;
            Anschluss1.Name = "EingangStartBauteil";
            Anschluss2.Name = "AusgangStartBauteil";
            Anschluss1.Anschlusstyp = Anschlusstyp.Eingang;
            Anschluss2.Anschlusstyp = Anschlusstyp.Ausgang;
            Anschluss1.Medium = medium;
            Anschluss2.Medium = medium;
        }

        public StartBauteilMerkmale Merkmale
        {
            // Reads and writes the StartBauteil part of the station's shared Merkmale, and throws
            // through the station's cast if those are not DruckRegulierungsEinheitMerkmale.
            get => Trennstation.Merkmale.StartBauteil;
            set => Trennstation.Merkmale.StartBauteil = value;
        }

        /// <summary>
        /// The station maps Anschluss1 to its own Anschluss2, so this is the station outlet's
        /// position.
        /// </summary>
        public Point3D? AnschlussPosition => GetAnschlussPosition(Anschluss1);

        /// <summary>
        /// The flow direction is ignored, and the text is always the station name followed by "
        /// (Ausgang)".
        /// </summary>
        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung) => Trennstation.DisplayName + " (Ausgang)";
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            // Every lookup is delegated to the station, which special-cases only this part's
            // Anschluss1.
            return Trennstation.GetAnschlussPosition(anschluss);
        }
    }
}
