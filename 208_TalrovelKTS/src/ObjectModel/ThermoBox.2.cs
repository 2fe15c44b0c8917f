/*
 * Builds a model of a heat-exchanger unit from catalogue data. CreateThermoBox or SetProperties
 * reads article texts, price and the manufacturer name from the repositories and keeps the last
 * primary Kv value. It also turns the integrated pump's max-level data points into a spline pump
 * curve scaled by the cascade count. Several display properties raise PropertyChanged only when
 * the new value differs, so bound views get no redundant events. The pump curve is excluded from
 * XML and is built only in SetProperties.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.KTS.Kennlinien;
using Talrovel.KTS.Material.Contracts;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Talrovel.Core.Material.Extensions;

namespace Talrovel.KTS.ObjectModel
{
    public class ThermoBox : IThermoBox, IBauteilMerkmale, INotifyPropertyChanged
    {
        public int AnzahlInKaskade { get; set; }
        public string ArtikelNr { get; set; }
        public ThermoBoxAusführung Ausführung { get; set; }

        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set
            {
                // Assigning the current text again raises no event.
                if (_bezeichnung != value)
                {
                    _bezeichnung = value;
                    OnPropertyChanged();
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
                // Reads through the getter, which returns the backing field, so this behaves like
                // the other notifying setters.
                if (EntnahmeVolumenstrom != value)
                {
                    _entnahmeVolumenstrom = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Hersteller { get; set; }
        public KvWert KvWert { get; set; }

        public Leistung MaximalEntnehmbareLeistung
        {
            get { return _maximalEntnehmbareLeistung; }
            set
            {
                if (_maximalEntnehmbareLeistung != value)
                {
                    _maximalEntnehmbareLeistung = value;
                    OnPropertyChanged();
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
                    OnPropertyChanged();
                }
            }
        }

        public Länge MinAufstellFlächenBreite { get; set; }
        public Länge MinAufstellFlächenTiefe { get; set; }
        public int Nennweite { get; set; }

        public int PlattenAnzahl { get; set; }
        public Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IThermoBox Produkt { get; set; }
        public double Preis { get; set; }

        public string PumpenBezeichnung
        {
            get { return _pumpenBezeichnung; }
            set
            {
                if (_pumpenBezeichnung != value)
                {
                    _pumpenBezeichnung = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Not written to XML, so after deserialization the curve stays null until SetProperties
        /// runs again.
        /// </summary>
        [XmlIgnore]
        public PumpenKennlinie PumpenKennlinie { get; set; }
        public Temperatur TemperaturSekundärEingang { get; set; }
        public Volumenstrom ZapfVolumenstrom { get; set; }

        /// <summary>
        /// The new instance is filled entirely by SetProperties, which does all repository lookups.
        /// </summary>
        public static ThermoBox CreateThermoBox(Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IThermoBox thermobox, IProductData productData,
            IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository)
        {
            ThermoBox thermoBoxObjectModel = new ThermoBox();
            thermoBoxObjectModel.SetProperties(thermobox, productData, materialRepository, manufacturerRepository);
            return thermoBoxObjectModel;
        }


        /// <summary>
        /// Overwrites every catalogue-derived property. EntnahmeVolumenstrom, MaximaleEntnahme,
        /// MaximalEntnehmbareLeistung, TemperaturSekundärEingang and ZapfVolumenstrom keep their
        /// previous values.
        /// </summary>
        public void SetProperties(Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IThermoBox thermobox, IProductData productData,
            IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository)
        {
            var thermoboxArticle = materialRepository.TryGetArticle(thermobox.DatanormLink.ToArticleLink());

            Produkt = thermobox;
            // Set early because the pump label and the pump curve below both read the cascade
            // count.
            AnzahlInKaskade = thermobox.AnzahlGeräte;
            Ausführung = thermobox.WärmetauscherAusführung;
            Bezeichnung = thermoboxArticle?.ShortText1 + " " + thermoboxArticle?.ShortText2; ;
            Kurztext1 = thermoboxArticle?.ShortText1; ;
            Kurztext2 = thermoboxArticle?.ShortText2; ;
            Hersteller = manufacturerRepository.TryGetManufacturer(thermobox.DatanormLink.HerstellerId).Name;
            ArtikelNr = thermobox.DatanormLink.ArtikelId;
            var integriertePumpen = materialRepository.TryGetArticle(thermobox.IntegriertePumpe.ToArticleLink());
            // With two units and pump short texts "A" and "B", the label reads "2 x A B".
            PumpenBezeichnung = $"{AnzahlInKaskade} x {integriertePumpen?.ShortText1} {integriertePumpen?.ShortText2}";
            // Only the last entry of the primary Kv list is kept.
            KvWert = thermobox.KvWertePrimär.Last();
            Nennweite = thermobox.Nennweite;
            PlattenAnzahl = thermobox.Plattenanzahl;
            Preis = (double?) thermoboxArticle?.PriceHistory?.ToReadOnlyDictionary()?.TryGetPrice() ?? 0;
            MinAufstellFlächenBreite = thermobox.MinimaleAufstellflächenBreite;
            MinAufstellFlächenTiefe = thermobox.MinimaleAufstellflächenTiefe;
            // Technical pump data is found by the same link used for the pump article above, and
            // the curve then describes all units together.
            var pumpe = productData.TechnischeDatenRepository.GetProdukt<IPhysicalPump>(thermobox.IntegriertePumpe);
            PumpenKennlinie = CreatePumpenKennlinie(pumpe, AnzahlInKaskade);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so the setters call this without
        /// arguments.
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        //---------------------------------------------------Privat----------------------------------------------------

        private PumpenKennlinie CreatePumpenKennlinie(IPhysicalPump pumpe, int anzahlPumpen)
        {
            // Each max-level point keeps its head and has its flow multiplied by the pump count,
            // since parallel pumps add flow at equal head. For example, 1000 l/h at 300 cm with
            // two pumps becomes 2000 l/h, about 0.000556 m³/s, at the pressure of a 3 m water
            // column.
            var pumpenFörderHöhe = new List<WertePaar>();
            foreach (var punkt in pumpe.MaxLevel.DataPoints)
            {
                var volumeStrom = Volumenstrom.FromLtrProH(punkt.Volumenstrom * anzahlPumpen);
                var druck = DruckVerlust.FromHeight(Länge.FromCm(punkt.Förderhöhe));
                // Points are stored as m³/s and Pa, the units GetFörderHöheBeiVolumenstrom uses
                // when it evaluates the curve.
                pumpenFörderHöhe.Add(new WertePaar(volumeStrom.InM3ProSec, druck.InPa));
            }

            var PumpenKennlinie = new PumpenKennlinie(pumpenFörderHöhe);
            return PumpenKennlinie;
        }

        #region Privat

        /// <summary>
        /// Backing fields for the properties that raise PropertyChanged.
        /// </summary>
        private string _bezeichnung;
        private Volumenstrom _entnahmeVolumenstrom;
        private Leistung _maximalEntnehmbareLeistung;
        private Volumenstrom _maximaleEntnahme;
        private string _pumpenBezeichnung;

        #endregion Privat

        /// <summary>
        /// KtsBaugruppe's default constructor calls this, and XmlSerializer also needs a public
        /// parameterless constructor.
        /// </summary>
        public ThermoBox()
        {
        }
    }
}
