/*
 * Models an Einrohr flow controller as a ReihenBauteil made of two inner parts: a segment on the
 * Einrohr line and a flow-controller subpart on the heating return. Both parts are listed in
 * Einbauteile, and the subpart acts as the representative. The subpart reads its features through
 * a delegate that returns this controller's Merkmale, and OnDeserialize binds that delegate again.
 * A product set on either the controller or its subpart ends up in the controller's SetProdukt,
 * which also copies the outer connection geometries.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler
{
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Core.Hydraulic.Anschlüsse;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Material.TechnicalData;
    using Talrovel.Material.TechnicalData.HeizungsArmaturen;
    using Talrovel.Common.PinkPersistence;
    using System;
    using Anschluss = Talrovel.Core.PipeNetwork.Model.Bauteile.Anschluss;
    using IBauteilMitZweiAnschlüssen = Talrovel.Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen;
    using Properties = Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties.Resources;

    [Serializable]
    [BauteilRegistration]
    [ComponentKindAttribute(componentTrade.hvac, componentKind.Flow_controller_6520_1)]
    public class EinrohrVolumenstromRegler :
        ReihenBauteil,
        IBauteilMitProdukt,
        IMaterialListenBauteil,
        IRohrnetzBauteil,
        IBauteilMitDatanormLink,
        IDeserializable
    {
        /// <summary>
        /// Alias of AusgelegterArtikel, so reading or writing either one changes the same value.
        /// </summary>
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }
        #region Props and Fields

        public override string[] TypNamen => new[] { Properties.BauteilTyp_Volumenstromregler };

        public BauteilMitZweiAnschlüssen EinrohrSegment { get; }

        public EinrohrVolumenstromReglerSubbauteil VolumenstromReglerSegment { get; }

        public override Einbauteil Repräsentant => VolumenstromReglerSegment;

        #endregion

        public EinrohrVolumenstromRegler()
        {
            // Assigned through the hiding Merkmale property below; the subpart's delegate reads
            // that property on each call, so later replacements are seen.
            Merkmale = new EinrohrVolumenstromReglerMerkmale();

            // Segment with one outer and one inner connection, both on the Einrohr line medium.
            EinrohrSegment = new BauteilMitZweiAnschlüssen(
                new AnschlussCollection(
                    new Anschluss[]
                    {
                        ThermischerAnschluss.CreateAnschluss(
                            Medium.EinrohrLeitung,
                            Anschlusstyp.Außen, "Anschluss1"
                        ),
                        ThermischerAnschluss.CreateAnschluss(
                            Medium.EinrohrLeitung,
                            Anschlusstyp.Innen, "Anschluss1_int"
                        )
                    }
                )
            );

            // The subpart's connections are on the heating-water return medium; it gets its
            // features from the lambda, not from a copy.
            VolumenstromReglerSegment = new EinrohrVolumenstromReglerSubbauteil(() => Merkmale)
            {
                Anschlüsse = new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(
                    ThermischerAnschluss.CreateAnschluss(
                        Medium.HeizwasserRücklauf,
                        Anschlusstyp.Außen, "Anschluss2_int"),
                    ThermischerAnschluss.CreateAnschluss(
                        Medium.HeizwasserRücklauf,
                        Anschlusstyp.Innen, "Anschluss2")
                )
            };

            Einbauteile = new BauteilMitZweiAnschlüssen[] // wichtig, damit auch innere Produkte berücksichtigt werden
            {
                EinrohrSegment,
                VolumenstromReglerSegment
            };

            // Allows adapters on the controller's own connections.
            Anschlüsse.SetCanHaveAdapters(true);
        }

        #region props and fields

        /// <summary>
        /// Hides the base property; the cast fails if the base holds a Merkmale of another type.
        /// </summary>
        public new EinrohrVolumenstromReglerMerkmale Merkmale
        {
            get => (EinrohrVolumenstromReglerMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        IProdukt IBauteilMitProdukt.Produkt => Produkt;

        // Produkt ist gleichzeitig Produkt des VolumenstromRegler-Segments
        public IVolumenstromRegler Produkt => (IVolumenstromRegler)base.Produkt;

        #endregion

        #region Funktionen

        public override void SetProdukt(IProdukt produkt)
        {
            // Runs first, so Produkt below already returns the new product when the geometries are
            // read.
            base.SetProdukt(produkt);

            // Anschlüsse ausserhalb bekommen primäre Geometrien
            Anschluss1.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss1;
            // If the product does not implement IBauteilMitZweiAnschlüssen, both outer geometries
            // become null.
            Anschluss2.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss2;
        }

        public void OnDeserialize()
        {
            // Rebinds the subpart to this controller's current Merkmale.
            VolumenstromReglerSegment.SetMerkmaleFunc(() => Merkmale);
        }
        #endregion
    }

    /// <summary>
    /// Adds an optional fixed return temperature to the regulating-valve features; a change
    /// notification is raised only for a different value, and null clears it.
    /// </summary>
    [Serializable]
    public class EinrohrVolumenstromReglerMerkmale : RegulierVentilMerkmale
    {
        private Temperatur? _festgelegteRücklaufTemperatur;

        public Temperatur? FestgelegteRücklaufTemperatur
        {
            get => _festgelegteRücklaufTemperatur;
            set
            {
                if (_festgelegteRücklaufTemperatur != value)
                {
                    _festgelegteRücklaufTemperatur = value;
                    OnPropertyChanged();
                }
            }
        }
    }
}
