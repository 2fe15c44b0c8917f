/*
 * Models the Löschwasserübergabestation as a separation-station series part with a fixed product.
 * The product supplies the inlet and outlet geometries. The delivery flow is not taken from the
 * features; it is stored by SetzeFörderstrom and read back through Förderstrom.
 * TryBerechneVorratsVolumen uses that flow to derive the storage volume that covers its surplus
 * over a draw-off flow for a number of minutes. The feature class turns off readjusting of the
 * booster and marks the consumer side as not spülrelevant.
 */
using System;
using System.ComponentModel;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Utilities;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.LWÜ
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.TRINKWASSER, componentKind.LOESCHWASSERUEBERGABESTATION)]
    public class Löschwasserübergabestation : Trennstation,
        IBauteilMitFixemProdukt,
        IMaterialListenBauteil
    {
        /// <summary>
        /// Stays null until SetzeFörderstrom is called, which is the only place here that writes
        /// it.
        /// </summary>
        private Volumenstrom? _berechneterFörderstrom;

        public override string[] TypNamen
        {
            get
            {
                return new[]
                {
                    Resources.BauteilTyp_Löschwasserübergabestation
                };
            }
        }

        public new LöschwasserübergabestationMerkmale Merkmale
        {
            get => (LöschwasserübergabestationMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        public Löschwasserübergabestation() 
            : base(Medium.CleanWater, "HYDR")
        {
            // The nested initializer sets properties on the EinzelVerbraucher object that the
            // feature constructor already created, without creating a new one. Clearing
            // DurchflussBerechnungsTyp leaves the choice to the default Kennlinie.
            Merkmale = new LöschwasserübergabestationMerkmale
            {
                EinzelVerbraucher = { DurchflussBerechnungsTyp = null, DurchflussBerechnungsTypDefault = DurchflussBerechnungsTyp.Kennlinie }
            };
        }

        public override void SetProdukt(IProdukt produkt)
        {
            // The base call comes first so that Produkt already returns the new product; a null
            // product clears both geometries.
            base.SetProdukt(produkt);
            Anschluss1.GeometrieDaten = Produkt?.Eingang;
            Anschluss2.GeometrieDaten = Produkt?.Ausgang;
        }

        public void SetzeFörderstrom(Volumenstrom wert)
        {
            _berechneterFörderstrom = wert;
        }

        public override Volumenstrom? Förderstrom => _berechneterFörderstrom;

        public Volumen? TryBerechneVorratsVolumen(int anzahlMinuten, Volumenstrom zapfVolumenstrom)
        {
            // Without a stored flow there is nothing to compare against, so null marks the result
            // as unknown.
            if (!Förderstrom.HasValue)
            {
                // Können wir nicht berechnen
                return null;
            }

            // Equal flows also return zero, so the difference used below is always positive.
            if (Förderstrom.Value <= zapfVolumenstrom)
            {
                // Wenn der Förderstrom der LWÜ kleiner oder gleich dem Zapfvolumenstrom ist, ist kein Vorrat notwendig
                return Volumen.Zero;
            }

            // For example, a flow of 1200 L/min, a draw-off flow of 800 L/min and 30 minutes give
            // (1200 − 800) · 30 = 12000 L.
            return Volumen.FromLtr((Förderstrom.Value.InLtrProMin - zapfVolumenstrom.InLtrProMin) * anzahlMinuten);
        }
    }

    [Serializable]
    public class LöschwasserübergabestationMerkmale : DruckRegulierungsEinheitMerkmale
    {
        public LöschwasserübergabestationMerkmale()
        {
            // By default this part does not readjust the booster, and its consumer side is not
            // spülrelevant.
            StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = false;
            EinzelVerbraucher.IstSpülrelevant = false;
        }

        private void OnMerkmalePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            OnPropertyChanged(nameof(OnMerkmalePropertyChanged));
        }
    }
}
