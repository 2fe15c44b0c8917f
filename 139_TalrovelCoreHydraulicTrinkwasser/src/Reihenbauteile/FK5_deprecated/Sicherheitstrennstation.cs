/*
 * Models a safety separation station as a separation-station series part whose product and pump
 * product are set together. The plain SetProdukt always throws. SetProduktInklusivePumpe stores
 * the station product, copies its connection geometries and hands the pump product to the
 * station's pump. The feature class adds a flag for a second inlet, exposed both as Hat2Zuläufe
 * and as a dynamic property, and marks the consumer side as spülrelevant. The flow is read from
 * the consumer part's draw-off point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated
{
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsService(typeof(ProduktErmittlungsServiceFactory<SicherheitstrennstationPumpenProduktErmittlungsService>))]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.TRINKWASSER, componentKind.SICHERHEITSTRENNSTATION)]
    public class Sicherheitstrennstation :
        Trennstation,
        IBauteilMitZuDimensionierendemProdukt,
        IMaterialListenBauteil,
        ISicherheitsTrennstationBauteil,
        ITrennstationBauteil
    {
        public override string[] TypNamen
        {
            get
            {
                return new[] { Resources.BauteilTyp_Sicherheitstrennstation };
            }
        }

        public new ISicherheitsTrennstation Produkt => (ISicherheitsTrennstation)base.Produkt;

        public new SicherheitstrennstationMerkmale Merkmale
        {
            get => (SicherheitstrennstationMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        /// <summary>
        /// The base receives a medium and a short code; the station's feature object is installed
        /// afterwards, and Merkmale casts it back on read.
        /// </summary>
        public Sicherheitstrennstation()
            : base(Medium.Sodawasser, "NPW")
        {
            Merkmale = new SicherheitstrennstationMerkmale();
        }

        public override void SetProdukt(IProdukt produkt)
        {
            // Always throws, whatever the argument, so a product cannot be set without a pump
            // through this entry.
            throw new InvalidOperationException("Um das Produkt einer 'Sicherheitstrennstation' zu setzen muss der 'IProduktErmittlungsService' verwendet werden.");
        }

        public void SetProduktInklusivePumpe(ISicherheitsTrennstation produkt, IPhysicalPump pumpenProdukt)
        {
            // Calling base.SetProdukt bypasses the throwing override above; the product is stored
            // before the geometries are copied from it.
            base.SetProdukt(produkt);

            // A null product clears both connection geometries.
            Anschluss1.GeometrieDaten = produkt?.Anschluss1;
            Anschluss2.GeometrieDaten = produkt?.Anschluss2;

            // The pump product is assigned even when null, which sets PhysicalPump to null.
            Pumpe.Merkmale.EingestelltesPumpenProdukt.PhysicalPump = pumpenProdukt;
        }

        #region ISicherheitsTrennstationBauteil

        public bool Hat2Zuläufe => Merkmale.WirdZweiterZulaufBenötigt;

        public Druck? AusgangsDruck
        {
            // Returns null on read and ignores assignments.
            get => null;
            set { }
        }

        public Pumpe Pumpe => base.Pumpe;

        public override Volumenstrom? Förderstrom => Verbraucher.Merkmale.ZapfStelle.Volumenstrom;

        #endregion
    }

    [Serializable]
    public class SicherheitstrennstationMerkmale : DruckRegulierungsEinheitMerkmale
    {
        public static readonly Druck DefaultEingangsDruck = Druck.FromHPa(1000);

        private bool _wirdZweiterZulaufBenötigt;

        public SicherheitstrennstationMerkmale()
        {
            // Runs after the base constructor has created EinzelVerbraucher.
            EinzelVerbraucher.IstSpülrelevant = true;
        }

        public bool WirdZweiterZulaufBenötigt
        {
            get => _wirdZweiterZulaufBenötigt;
            set
            {
                // No change notification is raised when the value is unchanged.
                if (_wirdZweiterZulaufBenötigt == value)
                {
                    return;
                }

                _wirdZweiterZulaufBenötigt = value;
                OnPropertyChanged(nameof(WirdZweiterZulaufBenötigt));
            }
        }

        private void OnMerkmalePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            OnPropertyChanged(nameof(OnMerkmalePropertyChanged));
        }

        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            var list = new List<KeyValuePair<string, string>>();
            list.AddRange(base.GetDynamicProperties());
            // The flag is appended after the base entries as the text "True" or "False" from
            // bool.ToString.
            list.Add(new KeyValuePair<string, string>("WirdZweiterZulaufBenötigt", WirdZweiterZulaufBenötigt.ToString()));
            return list;
        }
    }
}
