using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse.Marker;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using DomainGeometry = Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler
{
    /// <summary>
    /// Repräsentiert ein Durchgangssegment mit Druckverlust innerhalb eines Strömungsteilers
    /// </summary>
    [Serializable]
    public class StrömungsteilerSegmentMitDruckVerlust : StrömungsteilerSegment,
        IStrömungsteilerDurchgang,
        IEinzelWiderstandOhneZetaWert,
        IEinzelWiderstand,
        IRohrnetzBauteil,
        IBauteilMitNennweitenAbhängigerDruckverlustBerechnung,
        IBauteilMitZuDimensionierendemProdukt,
        IBauteilMitProdukt,
        IMaterialListenBauteil,
        IBauteilMitDatanormLink,
        ITeilstreckenBeendendesBauteil
    {
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

        /// <summary>
        /// Erzeugt ein neues <see cref="StrömungsteilerSegmentMitDruckVerlust"/>
        /// </summary>
        /// <param name="strömungsteiler">Strömungsteiler</param>
        public StrömungsteilerSegmentMitDruckVerlust(Strömungsteiler strömungsteiler) : base(strömungsteiler)
        { }

        /// <summary>
        /// Erzeugt ein neues <see cref="StrömungsteilerSegmentMitDruckVerlust"/>
        /// </summary>
        /// <param name="strömungsteiler">Strömungsteiler</param>
        /// <param name="anschluss1">Anschluss Attribut für den Anschluss an der Stelle 0</param>
        /// <param name="anschluss2">Anschluss Attribut für den Anschluss an der Stelle 1</param>
        public StrömungsteilerSegmentMitDruckVerlust(Strömungsteiler strömungsteiler, Anschlusstyp anschluss1, Anschlusstyp anschluss2) : this(strömungsteiler)
        {
            // Repeats the base assignment because this constructor chains to the one-argument
            // constructor, which sets no connection types.
            Anschlüsse[0].Anschlusstyp = anschluss1;
            Anschlüsse[1].Anschlusstyp = anschluss2;
        }

        /// <summary>
        /// Berechnet den Druckverlust unabhängig vom Eingangsdurchmesser anhand der Nennweite des verwendeten Produkts
        /// </summary>
        /// <param name="fluid">Medium</param>
        /// <param name="auslegungsVolumenstrom">AuslegungsVolumenstrom</param>
        /// <param name="temperatur">Temperatur</param>
        /// <param name="innenDurchMesser">InnenDurchMesser</param>
        /// <param name="teilstreckenFließrichtung">Fließrichtung</param>
        /// <returns>Den Druckverlust.</returns>
        public DruckVerlust BerechneDruckverlust(
            IFluid fluid,
            Volumenstrom auslegungsVolumenstrom,
            Temperatur temperatur,
            DomainGeometry::Durchmesser innenDurchMesser,
            Fließrichtung teilstreckenFließrichtung)
        {
            // Diameter, fluid, temperature and flow direction are ignored; the loss depends only
            // on flow and the product. Without a product able to compute it, a flat 10 hPa per l/s
            // is used, so 0.5 l/s gives 5 hPa.
            return ((IBerechneDruckverlustAble)DruckverlustBerechnung)?.BerechneDruckverlust(auslegungsVolumenstrom)
                   ?? DruckVerlust.FromHPa( auslegungsVolumenstrom.InLtrProSek  * 10 ); // 1 l/s  =>  10 mbar
        }

        /// <summary>
        /// Druckverlust für Durchgang
        /// </summary>
        public IArmaturMitNennweitenAbhängigenDruckverlust DruckverlustBerechnung
        {
            // Taken from the parent component's product, not this segment's; the hard cast throws
            // if that product is not of this type.
            get { return (IArmaturMitNennweitenAbhängigenDruckverlust)ParentBauteil.Produkt; }
        }

    }
}
