using System;
using System.Windows.Media.Media3D;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse.Marker;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler
{
    /// <summary>
    /// Repräsentiert einen Durchgang, Abgang, Ausgang, Eingang , Zugang innerhalb eines Strömungsteilers
    /// </summary>
    [Serializable]
    public class StrömungsteilerSegment : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung, IRingleitungBeginnendesBauteilSegment
    {
        /// <summary>
        /// Strömungsteiler zu dem dieses Segment gehört
        /// </summary>
        public Strömungsteiler Strömungsteiler { get; }

        /// <summary>
        /// Erzeugt ein neues <see cref="StrömungsteilerSegment"/>
        /// </summary>
        /// <param name="strömungsteiler">Strömungsteiler</param>
        public StrömungsteilerSegment(Strömungsteiler strömungsteiler)
        {
            // The owning divider is fixed at construction; position lookup, description and the
            // ring-line part all delegate to it, so it must not be null.
            Strömungsteiler = strömungsteiler;
        }

        /// <summary>
        /// Erzeugt ein neues <see cref="StrömungsteilerSegment"/>
        /// </summary>
        /// <param name="strömungsteiler">Strömungsteiler</param>
        /// <param name="anschluss1">Anschluss Attribut für den Anschluss an der Stelle 0</param>
        /// <param name="anschluss2">Anschluss Attribut für den Anschluss an der Stelle 1</param>
        public StrömungsteilerSegment(Strömungsteiler strömungsteiler, Anschlusstyp anschluss1, Anschlusstyp anschluss2) : this(strömungsteiler)
        {
            // Connection 0 and 1 take their types in argument order, overwriting whatever the base
            // constructor set.
            Anschlüsse[0].Anschlusstyp = anschluss1;
            Anschlüsse[1].Anschlusstyp = anschluss2;
        }

        /// <summary>
        /// Position anhand des Anschlusses
        /// </summary>
        /// <param name="anschluss">Anschluss für den die Position ermittelt werden soll</param>
        /// <returns>Die angefragte Position</returns>
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            // The segment has no geometry of its own, so positions come from the owning divider.
            return Strömungsteiler.GetAnschlussPosition(anschluss);
        }

        /// <summary>
        /// Liefert die Beschreibung
        /// </summary>
        /// <param name="teilstreckenFließrichtung">Fließrichtung</param>
        /// <returns>Die Beschreibung.</returns>
        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            string strömungsteilerName = Strömungsteiler.DisplayName;
            string typ;
            string dn = " ";

            // Role is found by reference identity against the divider's segment slots, checked in
            // this order; a segment matching none of them is described as an output.
            if (this == Strömungsteiler.EingangsSegment)
            {
                typ = "Eingang";
                // Without a product the null-conditional yields null, the interpolation adds
                // nothing, and the text keeps only the leading space, e.g. "Name (Eingang )".
                dn += Strömungsteiler.Produkt?.EingangDurchgang.DnString;
            }
            else if (this == Strömungsteiler.AbgangsSegment)
            {
                typ = "Abgang";
                dn += Strömungsteiler.Produkt?.AbgangRing.DnString;
            }
            else if (this == Strömungsteiler.ZugangsSegment)
            {
                typ = "Zugang";
                dn += Strömungsteiler.Produkt?.ZugangRing.DnString;
            }
            else if (this == Strömungsteiler.DurchgangsSegment)
            {
                typ = "Durchgang";
                // The pass-through shows no nominal size, so the leading space is dropped too,
                // giving "Name (Durchgang)".
                dn = string.Empty; // keine DN anzeigen beim Durchgang
            }
            else
            {
                typ = "Ausgang";
                dn += Strömungsteiler.Produkt?.AusgangDurchgang.DnString;
            }

            // Example: a divider named "ST1" whose product has an input size of "DN 20" gives "ST1
            // (Eingang DN 20)".
            return $"{strömungsteilerName} ({typ}{dn})";
        }

        /// <summary>
        /// Exposes the owning divider as the component that starts the ring line.
        /// </summary>
        public IRingleitungBeginnendesBauteil Bauteil => Strömungsteiler;
    }
}
