/*
 * Holds the settable values of a lifting-plant design result in three groups: the inflow
 * (connection sum, flow figures and fixture rows), the pressure pipe (material, sizes, length,
 * fitting rows and article data), and the plant's article data and duty point. Only the root of
 * the connection sum is derived; every other value is kept as set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    /// <summary>
    /// The values AbwasserHebeAnlagenCalculator fills in for the report: the inflow to the plant,
    /// the pressure pipe with its fittings, and the plant's article and duty point.
    /// </summary>
    public partial class AbwasserHebeAnlageErgebnis
    {
        public string MediumDerEingehendenTeilstrecke { get; set; }
        public Volumenstrom SummeAnschlussWerte { get; set; }
        public double AbflussKennzahl { get; set; }
        public Volumenstrom SchmutzwasserAnfall { get; set; }
        public Volumenstrom RegenwasserAnfall { get; set; }
        public Volumenstrom GesamtAbwasserAbfluss { get; set; }
        public Volumenstrom FettabscheiderAbfluss { get; set; }
        /// <summary>
        /// Computed on each read from SummeAnschlussWerte in litres per second, so it follows later
        /// changes to that sum; for example, 4 l/s gives 2.
        /// </summary>
        public double WurzelAusSummeAnschlusswerte => Math.Sqrt(SummeAnschlussWerte.InLtrProSek);
        /// <summary>
        /// One row per group of equal fixtures.
        /// </summary>
        public IEnumerable<AbwasserVerbraucherZeile> AbwasserVerbraucher { get; set; }

        public string DruckleitungMaterial { get; set; }
        public int Nennweite { get; set; }
        public Länge Rauhigkeit { get; set; }
        public Durchmesser Innendurchmesser { get; set; }
        public Länge GeodätischeHöhe { get; set; }
        public Volumen Inhalt { get; set; }
        public double VolumenInLiterProMeter { get; set; }
        public Länge DruckleitungLänge { get; set; }
        /// <summary>
        /// One row per group of equal fittings.
        /// </summary>
        public IEnumerable<DruckLeitungsArmaturZeile> DruckLeitungsArmaturen { get; set; }
        public string DruckLeitungKurztext1 { get; set; }
        public string DruckLeitungKurztext2 { get; set; }
        public string DruckLeitungArtikelnummer { get; set; }
        public Bitmap DruckLeitungProduktbild { get; set; }

        public string HebeAnlageKurztext1 { get; set; }
        public string HebeAnlageKurztext2 { get; set; }
        public string HebeAnlageArtikelnummer { get; set; }
        public Bitmap HebeAnlageProduktbild { get; set; }
        public string HebeAnlageHerstellerId { get; set; }
        /// <summary>
        /// Fördermenge, Förderhöhe and StrömungsGeschwindigkeit are nullable and stay null until
        /// assigned.
        /// </summary>
        public Volumenstrom? Fördermenge { get; set; }
        public Länge? Förderhöhe { get; set; }
        public StrömungsGeschwindigkeit? StrömungsGeschwindigkeit { get; set; }
        public double ReynoldsZahl { get; set; }
    }
}
