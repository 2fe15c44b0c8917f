/*
 * Two-connector segment that belongs to a ThermoStation. It keeps a reference to the station and
 * answers connector position queries by delegating to it. Its description combines HauptBauteil's
 * display name with the first connector's medium. One constructor also assigns a connector
 * collection; the other only stores the station.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation
{
    [Serializable]
    public class ThermoStationSegment : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        public ThermoStation ThermoStation { get; }

        public ThermoStationSegment(ThermoStation thermoStation)
        {
            ThermoStation = thermoStation;
        }

        public ThermoStationSegment(ThermoStation thermoStation, AnschlussCollection anschlüsse)
            : this(thermoStation)
        {
            Anschlüsse = anschlüsse;
        }

        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            return ThermoStation.GetAnschlussPosition(anschluss);
        }

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            return $"{HauptBauteil.DisplayName} ({Anschluss1.Medium})";
        }
    }
}
