/*
 * Immutable result of a wastewater discharge calculation for a partly filled pipe, holding fill
 * height, wetted perimeter, flow area, hydraulic diameter, discharge and flow velocity. Each value
 * is stored as passed in; none is derived here. Two physical constants for water flow are provided
 * alongside.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung
{
    public class SchmutzwasserAbflussErgebnis
    {
        /// <summary>
        /// Gravitational acceleration in m/s².
        /// </summary>
        public const double Erdbeschleunigung = 9.81;
        /// <summary>
        /// Kinematic viscosity of water in m²/s.
        /// </summary>
        public const double KinematischeZähigkeitWasser = 1.31e-6;

        public Länge FüllHöhe { get; }
        public Länge BenetzterUmfang { get; }
        public Fläche DurchströmteFläche { get; }
        public Durchmesser HydraulischerDurchmesser { get; }
        public Volumenstrom Schmutzwasserabfluss { get; }
        public StrömungsGeschwindigkeit StrömungsGeschwindigkeit { get; }

        public SchmutzwasserAbflussErgebnis(Länge füllHöhe,
                                            Länge benetzterUmfang,
                                            Fläche durchströmteFläche,
                                            Durchmesser hydraulischerDurchmesser,
                                            Volumenstrom schmutzwasserabfluss,
                                            StrömungsGeschwindigkeit strömungsGeschwindigkeit)
        {
            FüllHöhe = füllHöhe;
            BenetzterUmfang = benetzterUmfang;
            DurchströmteFläche = durchströmteFläche;
            HydraulischerDurchmesser = hydraulischerDurchmesser;
            Schmutzwasserabfluss = schmutzwasserabfluss;
            StrömungsGeschwindigkeit = strömungsGeschwindigkeit;
        }
    }
}
