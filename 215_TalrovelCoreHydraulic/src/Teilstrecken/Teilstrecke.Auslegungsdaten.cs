using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Die Daten, die die Auslegung an der Teilstrecke ablegt (Dämmung, Temperaturen, Rohrlänge),
    /// und die Lage ihres Ein- und Ausgangs in Auslegungsfließrichtung.
    /// </summary>
    public partial class Teilstrecke
    {
        /// <summary>
        /// Die ausgelegte Dämmung; null, wenn die Teilstrecke ungedämmt ist.
        /// </summary>
        public Dämmung Dämmung { get; set; }

        public Temperatur? FluidTemperatur { get; set; }

        /// <summary>
        /// Die Umgebungstemperatur aus den Optionen des Teilstreckentyps.
        /// </summary>
        public Temperatur? DefaultUmgebungsTemperatur { get; set; }

        /// <summary>
        /// Die vom Anwender festgelegte Umgebungstemperatur, sonst die aus den Optionen.
        /// </summary>
        public Temperatur? UmgebungsTemperatur => Merkmale.FestgelegteUmgebungsTemperatur ?? DefaultUmgebungsTemperatur;

        /// <summary>
        /// Die Länge des zu liefernden Rohres der Teilstrecke.
        /// </summary>
        public Länge? RohrLänge { get; set; }

        public void SetMerkmale(TeilstreckenMerkmale merkmale)
        {
            Merkmale = merkmale;
        }

        /// <summary>
        /// Das Verzweigungssegment, mit dem die Teilstrecke am Startknoten beginnt, sonst null.
        /// </summary>
        public VerzweigungsSegment StartNodeVerzweigungsSegment => _einbauteile.FirstOrDefault() as VerzweigungsSegment;

        /// <summary>
        /// Das Verzweigungssegment, mit dem die Teilstrecke am Endknoten endet, sonst null.
        /// </summary>
        public VerzweigungsSegment EndNodeVerzweigungsSegment => _einbauteile.LastOrDefault() as VerzweigungsSegment;

        /// <summary>
        /// Die Lage, an der das Medium in Auslegungsfließrichtung in die Teilstrecke eintritt.
        /// </summary>
        public Point3D EingangsPosition => AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? EndPosition : StartPosition;

        /// <summary>
        /// Die Lage, an der das Medium in Auslegungsfließrichtung aus der Teilstrecke austritt.
        /// </summary>
        public Point3D AusgangsPosition => GetAusgangsPosition(AuslegungsFließrichtung);

        /// <summary>
        /// Die Lage, an der das Medium in der gegebenen Fließrichtung aus der Teilstrecke austritt.
        /// </summary>
        public Point3D GetAusgangsPosition(Fließrichtung fließrichtung) => fließrichtung == Fließrichtung.VonEndeNachStart ? StartPosition : EndPosition;

        private Point3D StartPosition => (EingangVonBauteilAnStartNode?.TryGetAnschlussPosition() ?? AusgangVonBauteilAnStartNode?.TryGetAnschlussPosition()).Value;

        private Point3D EndPosition => (AusgangVonBauteilAnEndNode?.TryGetAnschlussPosition() ?? EingangVonBauteilAnEndNode?.TryGetAnschlussPosition()).Value;
    }
}
