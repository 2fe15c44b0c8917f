/*
 * Models a continuous-flow water heater as a composite of two parts: a switching-pressure
 * apparatus on the cold inlet and a heater segment on the hot outlet, joined at one internal node.
 * The constructor creates the Merkmale first, then builds both parts with named connections and
 * exposes their external ends as the composite's connections. The apparatus reads its
 * characteristics through a lambda over the current Merkmale, which OnDeserialize binds again
 * after loading. SetProdukt passes the product's switching pressure difference and connection
 * geometries on to the sub-parts.
 */
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh
{
    /// <summary>
    /// Variant without circulation: pressure loss comes from the switching pressure difference of
    /// the product, not from a Kvs value.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.NoTrade, componentKind.AufbauDurchlaufErhitzer)]
    public class DurchlaufTrinkwasserErwärmerMitSchaltDruck :  KomplexesBauteil,
        ITrinkwasserErwärmer,IBauteilMitFixemProdukt, IDeserializable
    {
        public ApparatMitSchaltdruckdifferenzAlsUnterBauteil PwcEingang { get; }
        /// <summary>
        /// Explicit interface members expose the same sub-parts under the ITrinkwasserErwärmer
        /// names.
        /// </summary>
        BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwcEingangsBauteil => PwcEingang;

        public BauteilMitZweiAnschlüssen PwhAusgang { get; }
        BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwhAusgangsBauteil => PwhAusgang;

        public DurchlaufTrinkwasserErwärmerMitSchaltDruck()
        {
            // Set before the sub-parts are built, because their lambda reads
            // Merkmale.ApparatMerkmale.
            Merkmale = new DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale();

            // Because the apparatus gets Merkmale through a lambda, a later replacement of
            // Merkmale is picked up on the next read without rebuilding the part.
            PwcEingang = new ApparatMitSchaltdruckdifferenzAlsUnterBauteil(()=>Merkmale.ApparatMerkmale, "PWC Apparat",
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.External, Medium = Medium.Wc, Name = "PWC" },
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Internal, Medium = Medium.Wc, Name = "PWC_int" })){ Name = "TWE-Pwc-Eingang"};

            // Unlike the inlet, the internal end is Anschluss1 and the external PWH end is
            // Anschluss2, which is why PwhAusgangsAnschluss reads Anschluss2.
            PwhAusgang = new DurchlaufTrinkwasserErwärmerSegment(new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Internal, Medium = Medium.Wh, Name = "PWH_int" },
                new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.External, Medium = Medium.Wh, Name = "PWH" })){ Name = "TWE-Pwh-Ausgang"};

            // Only the external ends are outer connections; the internal ends meet at node nz1.
            Anschlüsse = new AnschlussCollection(PwcEingang.Anschluss1, PwhAusgang.Anschluss2);
            Einbauteile = new Einbauteil[] {PwcEingang, PwhAusgang};
            // The node joins the inlet's Anschluss2 with the outlet's Anschluss1, so cold water
            // flows straight into the heater segment; with no circulation there is no third
            // connection.
            InterneKnoten = new NetworkNode[] {NetworkNode.CreateInternalNode("nz1", PwcEingang.Anschluss2, PwhAusgang.Anschluss1)};

        }

        public new DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale Merkmale
        {
            // The cast requires base.Merkmale to hold this Merkmale type; any other type throws
            // InvalidCastException.
            get => (DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }
        /// <summary>
        /// A null base.Produkt gives null here, which the null-conditionals in SetProdukt then pass
        /// on.
        /// </summary>
        public new IDurchlaufErhitzer Produkt => (IDurchlaufErhitzer)base.Produkt;

        /// <summary>
        /// Restores the Merkmale lambda that is not recreated after deserialization.
        /// </summary>
        public new void OnDeserialize()
        {
            // Only the inlet is re-bound, because the outlet segment takes no Merkmale lambda.
            PwcEingang.SetMerkmaleFunc(() => Merkmale.ApparatMerkmale);
        }

        public override string[] TypNamen => new[] { Resources.BauteilTyp_Durchlauferhitzer };
        TrinkwasserErwärmerMerkmale ITrinkwasserErwärmer.Merkmale => Merkmale;

        /// <summary>
        /// Anschluss1 of the inlet is the external PWC end.
        /// </summary>
        public Anschluss PwcEingangsAnschluss => PwcEingang.Anschluss1;

        public Anschluss PwhAusgangsAnschluss => PwhAusgang.Anschluss2;

        public override string BauteilKürzel => "TWE";

        /// <summary>
        /// base.SetProdukt must come first so that Produkt is current; without an
        /// IDurchlaufErhitzer product, the pressure loss and the geometries are set to null.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Only the inlet gets a pressure-loss calculation; the outlet segment is given none
            // here.
            PwcEingang.SetDruckverlustBerechnung(Produkt?.Schaltdruckdifferenz);
            PwcEingangsAnschluss.GeometrieDaten = Produkt?.PwcEingang;
            PwhAusgangsAnschluss.GeometrieDaten = Produkt?.PwhAusgang;
        }
    }
}
