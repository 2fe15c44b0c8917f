/*
 * Wraps a pressure-maintaining device record as a product with a name, a category, one connection
 * and optional limits for temperature and pressure. The name and the description both come from
 * the record's Produktname. The single connection is built from record connection 0 on first use
 * and cached, and GetGeometrieAnschlussDaten returns it as the only element. Each limit is null
 * when its record field is empty, and the medium argument is never consulted.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.DruckhalteEinrichtungen;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt43.Records;
using System.Collections.Generic;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt43
{
    public abstract class DruckhalteEinrichtungAdapter: ProduktAdapter<Produktelementdaten>, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck
    {
        private RohreFormstücke.IGeometrieAnschlussDaten _anschlussDaten;

        protected DruckhalteEinrichtungAdapter(DatanormLink datanormLink, Produktelementdaten bauteildaten) : base(datanormLink, bauteildaten)
        {
        }

        public override string Produktname => Bauteildaten.Produktname;

        public override string Beschreibung => Bauteildaten.Produktname;

        public override ProductCategory ProductCategory => ProductCategory.PressureMaintainingDevices;

        /// <summary>
        /// The first read wraps GetAnschlussDaten(0) and stores it in _anschlussDaten, so every
        /// later read returns the same adapter instance.
        /// </summary>
        public RohreFormstücke.IGeometrieAnschlussDaten AnschlussDaten => _anschlussDaten ?? (_anschlussDaten = new GeometrieAnschlussDatenAdapter(GetAnschlussDaten(0)) );

        protected override IEnumerable<RohreFormstücke.IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            return new[] {AnschlussDaten};

        }

        public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium)
        {
            // The medium is ignored and the record figure is read as degrees Celsius, so 110
            // becomes Temperatur.FromGradC(110), and an empty field gives null.
            return Bauteildaten.MaximalZulässigeBetriebstemperatur.HasValue ? Temperatur.FromGradC(Bauteildaten.MaximalZulässigeBetriebstemperatur.Value) : (Temperatur?) null;
        }

        /// <summary>
        /// The same limit applies to every medium, and the parameter is ignored. The value is in
        /// kPa, as the record gives it, and a missing value gives null.
        /// </summary>
        public Druck? TryGetMaximalerBetriebsDruck(Medium medium)
        {
            // Multiplying by 1000 turns the kPa figure into pascals, so a record value of 600
            // gives Druck.FromPa(600000).
            return Bauteildaten.MaximalZulässigerBetriebsdruck.HasValue ? Druck.FromPa(Bauteildaten.MaximalZulässigerBetriebsdruck.Value * 1000) : (Druck?) null;
        }
    }
}
