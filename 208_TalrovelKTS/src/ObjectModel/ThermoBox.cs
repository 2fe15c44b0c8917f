/*
 * Wraps one fresh-water station article for planning. SetProperties, usually reached through
 * CreateThermoBox, copies the product's data, takes price and short texts from the material
 * repository and the manufacturer name from the manufacturer repository, and builds the cascaded
 * pump curve from the integrated pump's technical data. Several display properties raise
 * PropertyChanged only when their value actually changes, so bound views refresh. The pump curve
 * is excluded from XML serialization, so a deserialized box has no curve until SetProperties runs
 * again.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.KTS.Material.Contracts;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.KTS.Kennlinien;

namespace Talrovel.KTS.ObjectModel
{
    public class ThermoBox : IThermoBox, IBauteilMerkmale, System.ComponentModel.INotifyPropertyChanged
    {
        private string _bezeichnung;
        private Volumenstrom _entnahmeVolumenstrom;
        private Leistung _maximalEntnehmbareLeistung;
        private Volumenstrom _maximaleEntnahme;
        private string _pumpenBezeichnung;

        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set
            {
                if (_bezeichnung != value)
                {
                    _bezeichnung = value;
                    this.OnPropertyChanged("Bezeichnung");
                }
            }
        }
        public string Kurztext1 { get; set; }
        public string Kurztext2 { get; set; }

        public Volumenstrom EntnahmeVolumenstrom
        {
            get { return _entnahmeVolumenstrom; }
            set
            {
                // Compares through the getter, which returns the same backing field, so the event
                // fires only on a real change.
                if (this.EntnahmeVolumenstrom != value)
                {
                    _entnahmeVolumenstrom = value;
                    this.OnPropertyChanged("EntnahmeVolumenstrom");
                }
            }
        }

        public Leistung MaximalEntnehmbareLeistung
        {
            get { return _maximalEntnehmbareLeistung; }
            set
            {
                if (_maximalEntnehmbareLeistung != value)
                {
                    _maximalEntnehmbareLeistung = value;
                    this.OnPropertyChanged("MaximalEntnehmbareLeistung");
                }
            }
        }

        public Volumenstrom MaximaleEntnahme
        {
            get { return _maximaleEntnahme; }
            set
            {
                if (_maximaleEntnahme != value)
                {
                    _maximaleEntnahme = value;
                    this.OnPropertyChanged("MaximaleEntnahme");
                }
            }
        }

        public Länge MinAufstellFlächenBreite { get; set; }

        public Länge MinAufstellFlächenTiefe { get; set; }
        public int Nennweite { get; set; }
        public double Preis { get; set; }

        public string PumpenBezeichnung
        {
            get { return _pumpenBezeichnung; }
            set
            {
                if (_pumpenBezeichnung != value)
                {
                    _pumpenBezeichnung = value;
                    this.OnPropertyChanged("PumpenBezeichnung");
                }
            }
        }
        /// <summary>
        /// Excluded from XML serialization, so it stays null after deserialization until
        /// SetProperties sets it again.
        /// </summary>
        [XmlIgnore]
        public PumpenKennlinie PumpenKennlinie { get; set; }

        public Temperatur TemperaturSekundärEingang { get; set; }
        public Volumenstrom ZapfVolumenstrom { get; set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public int AnzahlInKaskade { get; set; }
        public string ArtikelNr { get; set; }
        public ThermoBoxAusführung Ausführung { get; set; }
        public string Hersteller { get; set; }
        public int PlattenAnzahl { get; set; }
        public IFrischwasserStation Produkt { get; set; }

        /// <summary>
        /// Builds an empty box and fills it; any exception from SetProperties propagates and no box
        /// is returned.
        /// </summary>
        public static ThermoBox CreateThermoBox(IFrischwasserStation thermobox, IProductData productData, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository)
        {
            var box = new ThermoBox();
            box.SetProperties(thermobox, productData, materialRepository, manufacturerRepository);

            return box;
        }

        /// <summary>
        /// The price check runs before any assignment, so a missing article or price stops the call
        /// while the box keeps its previous values.
        /// </summary>
        public void SetProperties(IFrischwasserStation thermobox, IProductData productData, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository)
        {
            var mView = materialRepository.TryGetArticle(thermobox.DatanormLink.ToArticleLink());
            // Null-conditional chain: a missing article, price history or price all end up as null
            // here.
            var preis = (double?)mView?.PriceHistory?.ToReadOnlyDictionary()?.TryGetPrice();
            if (preis == null)
            {
                // The price is needed for the cost of the device combination, so a station without
                // one is rejected.
                throw new ArgumentNullException("Preis", $"Die Frischwasserstation '{mView?.ArticleLink}' hat keinen Preis. Der wird für die Kostenermittlung der Gerätekombination benötigt.");
            }

            this.Produkt = thermobox;
            this.AnzahlInKaskade = thermobox.AnzahlGeräte;
            this.Ausführung = (ThermoBoxAusführung)thermobox.WärmetauscherAusführung;
            this.Bezeichnung = mView.ShortText1 + " " + mView.ShortText2;
            this.Kurztext1 = mView.ShortText1;
            this.Kurztext2 = mView.ShortText2;
            this.Hersteller = manufacturerRepository.TryGetManufacturer(thermobox.DatanormLink.HerstellerId).Name;
            this.ArtikelNr = thermobox.DatanormLink.ArtikelId;
            var pumpe = materialRepository.TryGetArticle(thermobox.IntegriertePumpe.ToArticleLink());
            // The label prefixes the pump count, for example "2 x " followed by both short texts;
            // without a pump article it falls back to a generic integrated-pump text.
            this.PumpenBezeichnung = pumpe != null
                ? $"{this.AnzahlInKaskade} x {pumpe.ShortText1} {pumpe.ShortText2}"
                : $"{this.AnzahlInKaskade} x Integrierte Pumpe";
            this.Nennweite = thermobox.Nennweite;
            this.PlattenAnzahl = thermobox.Plattenanzahl;
            // preis cannot be null here because the null case threw above.
            this.Preis = preis.Value;
            this.MinAufstellFlächenBreite = thermobox.MinimaleAufstellflächenBreite;
            this.MinAufstellFlächenTiefe = thermobox.MinimaleAufstellflächenTiefe;
            // The curve built from this pump data scales with AnzahlInKaskade, which is assigned
            // earlier in this method.
            var pumpenProdukt = productData.TechnischeDatenRepository.GetProdukt<IPhysicalPump>(thermobox.IntegriertePumpe);
            this.PumpenKennlinie = CreatePumpenKennlinie(pumpenProdukt, this.AnzahlInKaskade);
        }

        /// <summary>
        /// CallerMemberName fills in the calling member's name when none is passed; without
        /// subscribers nothing is raised.
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Builds the combined curve of identical pumps running in parallel: every max-level data
        /// point keeps its head while its flow is multiplied by the pump count. Flow goes from
        /// litres per hour to cubic metres per second and head from centimetres of water column to
        /// pascals. For 2 pumps, a point at 1800 L/h and 400 cm becomes 3600 L/h, which is 0.001
        /// m³/s, at the pressure of a 4 m water column.
        /// </summary>
        private PumpenKennlinie CreatePumpenKennlinie(IPhysicalPump pumpe, int anzahlPumpen)
        {
            var wertePaare = new List<WertePaar>();
            foreach (var item in pumpe.MaxLevel.DataPoints)
            {
                var flow = Volumenstrom.FromLtrProH(item.Volumenstrom * anzahlPumpen);
                var head = DruckVerlust.FromHeight(Länge.FromCm(item.Förderhöhe));
                wertePaare.Add(new WertePaar(flow.InM3ProSec, head.InPa));
            }

            return new PumpenKennlinie(wertePaare);
        }
    }
}
