/*
 * Models an abstract two-connection regulating valve whose pressure loss comes from a Kv value.
 * The constructor installs a ZweiVerbundeneAnschlüsse collection, which the Anschlüsse getter and
 * the Medium setter rely on, and Medium writes one medium to both connections.
 * BerechneDruckverlust uses Merkmale.KvWert when not flushed and the product's KvsWert when
 * flushed, and returns zero if the chosen value is missing. SetProdukt copies the product's two
 * connection geometries onto the connections.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile
{
    [Serializable]
    public abstract class RegulierVentil : BauteilMitZweiAnschlüssen<RegulierVentilMerkmale>, INennweitenUnabhängigerDruckverlust, IBerechneDruckverlustAble, IBauteilMitZuDimensionierendemProdukt, IBauteilMitProdukt, IMaterialListenBauteil, IRohrnetzBauteil, IBauteilMitDatanormLink, IBauteilMitProbenahmeProperty
    {
        private Medium _medium;

        /// <summary>
        /// Alias for AusgelegterArtikel, so reading or writing either touches the same value.
        /// </summary>
        public Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

        public new virtual ZweiVerbundeneAnschlüsse<HydraulikAnschluss> Anschlüsse
        {
            // The as cast returns null instead of throwing if base.Anschlüsse holds another
            // collection type.
            get => base.Anschlüsse as ZweiVerbundeneAnschlüsse<HydraulikAnschluss>;
        }



        [System.ComponentModel.ReadOnly(true)]
        public Medium Medium
        {
            get => _medium;
            set
            {
                // Both connections are read before the field is written, so a null Anschlüsse
                // throws here and leaves _medium unchanged.
                var erster = Anschlüsse[0];
                var zweiter = Anschlüsse[1];
                // Chained assignment leaves the field and both connections holding the same Medium
                // reference.
                var medium = _medium = value;
                erster.Medium = zweiter.Medium = medium;
            }
        }

        protected RegulierVentil()
        {
            // Must run before Medium or the Anschlüsse getter is used, since both depend on this
            // concrete collection type.
            base.Anschlüsse = new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>();
        }

        public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            // Delegates with gespült false, so the result depends on Merkmale.KvWert only.
            return BerechneDruckverlust(auslegungsVolumenstrom, false);
        }

        public virtual DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, bool gespült)
        {
            // With gespült false and KvWert set, HydraulicCalculator derives the loss from KvWert
            // and the flow, and the product's KvsWert is not consulted.
            if (!gespült)
            {
                if (Merkmale.KvWert != null)
                    return HydraulicCalculator.BerechneDruckverlust(Merkmale.KvWert.Value, auslegungsVolumenstrom);
            }
            else
            {
                // The null-conditional access yields null when no product is set, which falls
                // through to zero.
                if (this.Produkt?.KvsWert != null)
                    return HydraulicCalculator.BerechneDruckverlust(this.Produkt.KvsWert.Value, auslegungsVolumenstrom);
            }

            // A missing value for the chosen case, for example gespült true with no product, gives
            // zero rather than an exception.
            return DruckVerlust.Zero;
        }


        /// <summary>
        /// The cast throws if the base product is not an IDrosselArmatur.
        /// </summary>
        public new IDrosselArmatur Produkt => (IDrosselArmatur)base.Produkt;

        public override void SetProdukt(Material.TechnicalData.IProdukt produkt)
        {
            // The base call comes first so that Produkt already returns the new product when the
            // geometries are copied.
            base.SetProdukt(produkt);

            this.Anschluss1.GeometrieDaten = Produkt?.Anschluss1;
            Anschluss2.GeometrieDaten = Produkt?.Anschluss2;
        }

        public bool HatProbenahmestelle => Merkmale.HatProbenahmestelle;
    }
}
