/*
 * Abstract in-line component that models a separation station as three internal parts: a consumer
 * for the inlet side, a start component that feeds the downstream network, and a pump. The
 * constructor creates all three, each holding a back reference to the station, and lists them as
 * Einbauteile in the order consumer, start component, pump. The consumer and the start component
 * keep no characteristics of their own. They read and write the EinzelVerbraucher and StartBauteil
 * parts of the station's DruckRegulierungsEinheitMerkmale, so that one object is the state the
 * station and its parts share.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen
{
    [Serializable]
    public abstract class Trennstation : ReihenBauteil, IDruckRegulierungsEinheit, ITrennstationBauteil
    {
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

        public abstract Volumenstrom? Förderstrom { get; }
        DruckRegulierungsEinheitMerkmale IDruckRegulierungsEinheit.Merkmale => Merkmale;

        public new DruckRegulierungsEinheitMerkmale Merkmale
        {
            // This is a direct cast, so it throws InvalidCastException if the base holds
            // characteristics of any other type.
            get => (DruckRegulierungsEinheitMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }
        public bool DefaultWertFürNachRegelnDerDruckerhöhungErmitteln => false;

        public new IEntnahmeArmatur Produkt => (IEntnahmeArmatur) base.Produkt;

        protected Trennstation(Medium medium, string pumpenAnschlussName)
        {
            Verbraucher = new TrennstationVerbraucher(this);
            StartBauteil = new TrennstationStartBauteil(this, medium);
            Pumpe = new TrennstationPumpe(this, medium, pumpenAnschlussName);
            Einbauteile = new BauteilMitZweiAnschlüssen[] { Verbraucher, StartBauteil, Pumpe };
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // When the whole Merkmale object is replaced, each sub-characteristic is assigned to
            // itself so the new object's setters run again for its current StartBauteil and
            // EinzelVerbraucher values.
            if (propertyName == nameof(Merkmale))
                if (base.Merkmale is DruckRegulierungsEinheitMerkmale druckVerhältnisse)
                {
                    druckVerhältnisse.StartBauteil = druckVerhältnisse.StartBauteil;
                    druckVerhältnisse.EinzelVerbraucher = druckVerhältnisse.EinzelVerbraucher;
                }
        }

        /// <summary>
        /// Each read builds a new one-element array that holds only the station's consumer.
        /// </summary>
        IDruckRegulierungsVerbraucher[] IDruckRegulierungsEinheit.Verbraucher => new IDruckRegulierungsVerbraucher[] { Verbraucher };

        IStartBauteil IDruckRegulierungsEinheit.StartBauteil => StartBauteil;

        public TrennstationVerbraucher Verbraucher { get; }
        public TrennstationStartBauteil StartBauteil { get; }
        public TrennstationPumpe Pumpe { get; }

        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            // The start component's inlet has no position of its own and is placed at the
            // station's Anschluss2. Every other connection goes to the base lookup unchanged.
            return anschluss == StartBauteil.Anschluss1
                ? base.GetAnschlussPosition(Anschluss2)
                : base.GetAnschlussPosition(anschluss);
        }
    }
}
