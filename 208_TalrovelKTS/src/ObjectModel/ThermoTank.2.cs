/*
 * Describes a tank or cascade of tanks and simulates its charge. CreateThermoTank copies catalogue
 * data and multiplies volumes and price by the unit count. Demand, safety and buffer volumes,
 * temperatures and sensor distances must be set separately before the energy and charge methods
 * are used. The charge is a ratio of the maximum load volume, and Lade adds energy converted to
 * volume between TemperaturMin and TemperaturMax. After each SetLadung the heat source switches
 * off at or above the AbstandTF05 height and on at or below AbstandTF04, keeping its state in
 * between.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Material.Contracts;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using System.Linq;

namespace Talrovel.KTS.ObjectModel
{
    /// <summary>
    /// Klasse, in der die Eigenschaften eines Thermotanks beschrieben werden,
    /// unabhängig davon, aus welchem Produktkatalog die Informationen kommen.
    /// </summary>
    public class ThermoTank : IBauteilMerkmale
    {
        //----------------------------------------------Produkteigenschaften-------------------------------------------

        public Länge MinAufstellFlächenBreite { get; set; }
        public Länge MinAufstellFlächenTiefe { get; set; }
        /// <summary>
        /// When AbstandTF04 is null, GetNachladenEin never returns true, so SetLadung never
        /// switches the heat source on.
        /// </summary>
        public Länge? AbstandTF04 { get; set; }
        public Länge? AbstandTF05 { get; set; }
        public Länge AbstandUntersterAnschlussZuUntererSchweissnaht { get; set; }
        public int AnzahlInKaskade { get; set; }
        public string ArtikelNr { get; set; }
        public Länge Bauhöhe { get; set; }
        /// <summary>
        /// GetMaximalesLadeVolumen reads the values of this and SicherheitsZuschlagsVolumen, so
        /// both must be set before any charge or energy method.
        /// </summary>
        public Volumen? BedarfsVolumen { get; set; }
        public string Bezeichnung { get; set; }
        public string Kurztext1 { get; set; }
        public string Kurztext2 { get; set; }
        public Durchmesser Durchmesser { get; set; }
        public Länge HöheZylinder { get; set; }

        public Länge Kippmass { get; set; }

        public Volumen KlöpperbodenVolumen { get; set; }

        /// <summary>
        /// Bezeichnung im Microsat: KVRetStd
        /// </summary>
        public KvWert KvWert { get; set; }

        public IThermoTank Produkt { get; set; }

        /// <summary>
        /// Nutzbares Volumen ist Gesamtvolumen - KlöpperbodenVolumen - Volumen des Zylinderanteils unterhalb des untersten Wasseranschlusses.
        /// </summary>
        public Volumen NutzbaresVolumen => this.Volumen - this.KlöpperbodenVolumen - this.GetZugehörigesZylinderVolumen(this.AbstandUntersterAnschlussZuUntererSchweissnaht);

        /// <summary>
        /// Cylinder height above the lowest water connection. For example, a 1.5 m cylinder whose
        /// lowest connection is 0.2 m above the weld gives 1.3 m.
        /// </summary>
        public Länge NutzbareZylinderHöhe => this.HöheZylinder - this.AbstandUntersterAnschlussZuUntererSchweissnaht;

        /// <summary>
        /// Preis für die verwendeten Exemplare des Tanks
        /// </summary>
        public double Preis { get; set; }

        /// <summary>
        /// Read only by GetRücklaufPufferEnergieInhaltBeiVollerLadung, which needs it set.
        /// </summary>
        public Volumen? RücklaufPufferVolumen { get; set; }

        public Volumen? SicherheitsZuschlagsVolumen { get; set; }
        public Temperatur TemperaturMax { get; set; }
        public Temperatur TemperaturMin { get; set; }
        public Volumen Volumen { get; set; }
        //----------------------------------------------Statische Methoden----------------------------------------------

        /// <summary>
        /// Diese Methode setzt die Eigenschaften eines ThermobTanks aus dem Produktkatalog (<see cref="IThermoTank"/>)
        /// in diese ObjectModel Klasse
        /// </summary>
        /// <param name="thermoTank">Produkt aus dem Produktkatalog.</param>
        /// <param name="materialRepository">Zugriff auf Material für Preise und mehr.</param>
        /// <param name="anzahlGeräte">Anzahl der Geräte die in Kaskade angewendet werden.</param>
        /// <returns>ObjectModel Klasse</returns>
        public static ThermoTank CreateThermoTank(IThermoTank thermoTank, IMaterialRepository materialRepository, int anzahlGeräte)
        {
            // The article supplies texts and price, and the catalogue product supplies geometry
            // and Kv values.
            var thermoTankArticle = materialRepository.TryGetArticle(thermoTank.DatanormLink.ToArticleLink());

            // Volumes are cascade totals, while height and diameter describe one tank. For
            // example, two 500 l tanks give Volumen 1000 l.
            var thermoTankObjectModel = new ThermoTank
            {
                Bezeichnung = thermoTankArticle?.ShortText1 + " " + thermoTankArticle?.ShortText2,
                Kurztext1 = thermoTankArticle?.ShortText1,
                Kurztext2 = thermoTankArticle?.ShortText2,
                AnzahlInKaskade = anzahlGeräte,
                Volumen = thermoTank.TankVolumen * anzahlGeräte,
                KlöpperbodenVolumen = thermoTank.TankbodenVolumen * anzahlGeräte,
                HöheZylinder = thermoTank.ZylinderHöhe,
                Durchmesser = thermoTank.Durchmesser,
                KvWert = thermoTank.KvWerte.Last(),
                ArtikelNr  = thermoTank.DatanormLink.ArtikelId
            };
            // The price covers all units: unit price times anzahlGeräte.
            thermoTankObjectModel.Preis = (double) (thermoTankArticle?.PriceHistory?.ToReadOnlyDictionary()?.TryGetPrice() ?? 0) * anzahlGeräte;
            thermoTankObjectModel.Produkt = thermoTank;

            thermoTankObjectModel.Bauhöhe = thermoTank.BauhöheH;
            thermoTankObjectModel.Kippmass = thermoTank.KippMass;
            thermoTankObjectModel.AbstandUntersterAnschlussZuUntererSchweissnaht = thermoTank.AbstandUntersterAnschlussZuUntererSchweissnaht;
            // The footprint is a square whose side is one tank's diameter, whatever the cascade
            // count.
            thermoTankObjectModel.MinAufstellFlächenBreite = Länge.FromMeter(thermoTank.Durchmesser.InMeter);
            thermoTankObjectModel.MinAufstellFlächenTiefe = Länge.FromMeter(thermoTank.Durchmesser.InMeter);
            return thermoTankObjectModel;
        }


        /// <summary>
        /// Energy held by the currently loaded volume, which comes from the charge stored by
        /// SetLadung.
        /// </summary>
        public Energie GetEnergieInhalt()
        {
            return Wasser.Fluid.GetEnergieInhalt(GetGeladenesVolumen(), TemperaturMin, TemperaturMax);
        }

        public Energie GetEnergieInhaltBeiVollerLadung()
        {
            return Wasser.Fluid.GetEnergieInhalt(GetMaximalesLadeVolumen(), TemperaturMin, TemperaturMax);
        }

        /// <summary>
        /// Energy still needed to fill the free part of the load volume, across the same
        /// temperature span. It is zero at a charge of 1.
        /// </summary>
        public Energie GetNochZuführbareEnergie()
        {
            return Wasser.Fluid.GetEnergieInhalt(GetMaximalesLadeVolumen()  - GetGeladenesVolumen(), TemperaturMin, TemperaturMax);
        }

        public Energie GetRücklaufPufferEnergieInhaltBeiVollerLadung()
        {
            return Wasser.Fluid.GetEnergieInhalt(RücklaufPufferVolumen.Value, TemperaturMin, TemperaturMax);

        }

        /// <summary>
        /// Energy becomes volume, which is added and then expressed as a ratio again. With 300 l
        /// maximum, 150 l loaded and energy worth 30 l, the charge becomes 0.6. Negative energy
        /// lowers the charge and can reach the exception in SetLadung. The result is not capped at
        /// 1.
        /// </summary>
        public void Lade(Energie energie)
        {
            var zuZuladendesVolumen = Wasser.Fluid.ConvertEnergieToVolumen(energie, this.TemperaturMin, this.TemperaturMax);
            var geladenesVolumen = GetGeladenesVolumen();
            geladenesVolumen += zuZuladendesVolumen;
            SetLadung(new Verhältnis(geladenesVolumen.InM3 / GetMaximalesLadeVolumen().InM3));
        }

        /// <summary>
        /// A negative charge throws before anything is stored. Values above 1 are accepted.
        /// </summary>
        public void SetLadung(Verhältnis ladung)
        {
            if (ladung.Value < 0)
            {
                throw new KtsThermoTankZuKleinBerechnungsException(
                    "Das Thermotankvolumen ist nicht ausreichend.");
            }

            _ladung = ladung;
            // Each state tests only its own threshold, so between the AbstandTF04 and AbstandTF05
            // heights the heat source keeps its current state.
            if (_wärmeErzeugerEingeschaltet)
            {
                if (GetNachladenAus(_ladung))
                {
                    _wärmeErzeugerEingeschaltet = false;
                    return;
                }
            }
            else
            {
                if (GetNachladenEin(_ladung))
                {
                    _wärmeErzeugerEingeschaltet = true;
                }
            }
        }

        /// <summary>
        /// The flag is forced off after SetLadung, because that call can switch it on, for example
        /// when AbstandTF04 is not below AbstandTF05.
        /// </summary>
        public void SetzeStartZustand()
        {
            SetLadung(Verhältnis.Eins);
            _wärmeErzeugerEingeschaltet = false;
        }

        public bool WärmeErzeugerEingeschaltet()
        {
            return this._wärmeErzeugerEingeschaltet;
        }

        //-----------------------------------------------Privat------------------------------------------------------

        private bool _wärmeErzeugerEingeschaltet = false;
        /// <summary>
        /// Maps the charge linearly onto 0 to AbstandTF05, so the switch-off test holds once the
        /// charge reaches 1. For example, TF05 = 1.2 m and a charge of 0.5 give 0.6 m.
        /// </summary>
        private Länge GetLadePosition(Verhältnis ladung)
        {
            return AbstandTF05.Value * ladung.Value;
        }

        /// <summary>
        /// The maximum load volume is demand plus safety volume, not the tank's Volumen.
        /// </summary>
        private Volumen GetMaximalesLadeVolumen()
        {
            return this.BedarfsVolumen.Value + SicherheitsZuschlagsVolumen.Value;
        }

        /// <summary>
        /// The charge ratio times the maximum load volume.
        /// </summary>
        private Volumen GetGeladenesVolumen()
        {
            return GetMaximalesLadeVolumen() * _ladung.Value;
        }

        /// <summary>
        /// Starts at zero, so queries report an empty tank until SetLadung or SetzeStartZustand
        /// runs.
        /// </summary>
        private Verhältnis _ladung = Verhältnis.Zero;

        private bool GetNachladenAus(Verhältnis ladung)
        {
            var ladePosition = GetLadePosition(ladung);
            return AbstandTF05 != null && ladePosition >= AbstandTF05;
        }

        /// <summary>
        /// With TF05 = 1.2 m and TF04 = 0.4 m, the heat source switches on at a charge of 1/3 or
        /// below.
        /// </summary>
        private bool GetNachladenEin(Verhältnis ladung)
        {
            var ladePosition = GetLadePosition(ladung);
            return AbstandTF04 != null && ladePosition <= AbstandTF04;
        }

        /// <summary>
        /// Scales a height linearly over the cylinder share of the volume, which is Volumen minus
        /// twice KlöpperbodenVolumen. For example, 1000 l, 100 l, HöheZylinder 2 m and a height of
        /// 0.2 m give 0.1 × 800 l = 80 l.
        /// </summary>
        private Volumen GetZugehörigesZylinderVolumen(Länge höhenDifferenz)
        {
            return Volumen.FromLtr((höhenDifferenz / HöheZylinder) * (Volumen - KlöpperbodenVolumen * 2).InLtr);
        }
    }
}
