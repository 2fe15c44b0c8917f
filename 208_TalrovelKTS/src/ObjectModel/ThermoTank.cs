/*
 * Models a cascade of identical storage tanks and simulates their charge state. CreateThermoTank
 * fills geometry, Kv value and price from the tank article, scaled by the number of tanks. The
 * caller must still set the temperatures, BedarfsVolumen, SicherheitsZuschlagsVolumen and the
 * sensor distances before simulating. SetzeStartZustand starts from a full tank, Lade adds energy
 * as a volume of hot water, and SetLadung switches the heat generator with hysteresis between
 * sensors TF04 and TF05.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Material.Contracts;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using System;
using System.Linq;

namespace Talrovel.KTS.ObjectModel
{
    public class ThermoTank : IBauteilMerkmale
    {
        private bool _wärmeErzeugerEingeschaltet;
        /// <summary>
        /// Charge as a fraction of the maximum charge volume; 1 means BedarfsVolumen plus the
        /// safety margin is fully heated.
        /// </summary>
        private Verhältnis _ladung = Verhältnis.Zero;

        public ThermoTank()
        {
        }

        public Länge MinAufstellFlächenBreite { get; set; }
        public Länge MinAufstellFlächenTiefe { get; set; }
        public Länge? AbstandTF04 { get; set; }
        public Länge? AbstandTF05 { get; set; }
        public Länge AbstandUntersterAnschlussZuUntererSchweissnaht { get; set; }
        public int AnzahlInKaskade { get; set; }
        public string ArtikelNr { get; set; }
        public Länge Bauhöhe { get; set; }
        public Volumen? BedarfsVolumen { get; set; }
        public string Bezeichnung { get; set; }
        public string Kurztext1 { get; set; }
        public string Kurztext2 { get; set; }
        public Durchmesser Durchmesser { get; set; }
        public Länge HöheZylinder { get; set; }
        public Länge Kippmass { get; set; }
        public Volumen KlöpperbodenVolumen { get; set; }
        public KvWert KvWert { get; set; }
        public IThermoTank Produkt { get; set; }
        /// <summary>
        /// Excludes one dished bottom and the cylinder slice below the lowest connection. Example:
        /// Volumen 1000 L, KlöpperbodenVolumen 100 L, cylinder height 2 m and 0.25 m below the
        /// connection give a slice of 0.25/2 of 800 L, which is 100 L, leaving 800 L.
        /// </summary>
        public Volumen NutzbaresVolumen => Volumen - KlöpperbodenVolumen - GetZugehörigesZylinderVolumen(AbstandUntersterAnschlussZuUntererSchweissnaht);
        public Länge NutzbareZylinderHöhe => HöheZylinder - AbstandUntersterAnschlussZuUntererSchweissnaht;
        public double Preis { get; set; }
        public Volumen? RücklaufPufferVolumen { get; set; }
        public Volumen? SicherheitsZuschlagsVolumen { get; set; }
        public Temperatur TemperaturMax { get; set; }
        public Temperatur TemperaturMin { get; set; }
        public Volumen Volumen { get; set; }

        public static ThermoTank CreateThermoTank(IThermoTank thermoTank, IMaterialRepository materialRepository, int anzahlGeräte)
        {
            var mView = materialRepository.TryGetArticle(thermoTank.DatanormLink.ToArticleLink());
            var preis = (double?)mView?.PriceHistory?.ToReadOnlyDictionary()?.TryGetPrice();
            if (preis == null)
            {
                throw new ArgumentNullException("Preis", $"Der Thermotank '{mView?.ArticleLink}' hat keinen Preis. Der wird für die Kostenermittlung der Gerätekombination benötigt.");
            }

            // Volume, bottom volume and price are totals over all tanks, while height, diameter
            // and Kv value describe a single tank; the Kv value is the last entry of the product's
            // list, and the footprint is a square with the tank diameter as its side.
            return new ThermoTank
            {
                Bezeichnung = mView.ShortText1 + " " + mView.ShortText2,
                Kurztext1 = mView.ShortText1,
                Kurztext2 = mView.ShortText2,
                AnzahlInKaskade = anzahlGeräte,
                Volumen = thermoTank.TankVolumen * anzahlGeräte,
                KlöpperbodenVolumen = thermoTank.TankbodenVolumen * anzahlGeräte,
                HöheZylinder = thermoTank.ZylinderHöhe,
                Durchmesser = thermoTank.Durchmesser,
                KvWert = thermoTank.KvWerte.Last(),
                ArtikelNr = thermoTank.DatanormLink.ArtikelId,
                Preis = preis.Value * anzahlGeräte,
                Produkt = thermoTank,
                Bauhöhe = thermoTank.BauhöheH,
                Kippmass = thermoTank.KippMass,
                AbstandUntersterAnschlussZuUntererSchweissnaht = thermoTank.AbstandUntersterAnschlussZuUntererSchweissnaht,
                MinAufstellFlächenBreite = Länge.FromMeter(thermoTank.Durchmesser.InMeter),
                MinAufstellFlächenTiefe = Länge.FromMeter(thermoTank.Durchmesser.InMeter)
            };
        }

        /// <summary>
        /// Energy of the charged volume heated from TemperaturMin to TemperaturMax, using water as
        /// the fluid.
        /// </summary>
        public Energie GetEnergieInhalt() => Wasser.Fluid.GetEnergieInhalt(this.GetGeladenesVolumen(), this.TemperaturMin, this.TemperaturMax);

        public Energie GetEnergieInhaltBeiVollerLadung() => Wasser.Fluid.GetEnergieInhalt(GetMaximalesLadeVolumen(), this.TemperaturMin, this.TemperaturMax);

        public Energie GetNochZuführbareEnergie() => Wasser.Fluid.GetEnergieInhalt(GetMaximalesLadeVolumen() - GetGeladenesVolumen(), this.TemperaturMin, this.TemperaturMax);

        /// <summary>
        /// Requires RücklaufPufferVolumen to be set; reading Value on an empty nullable throws.
        /// </summary>
        public Energie GetRücklaufPufferEnergieInhaltBeiVollerLadung() => Wasser.Fluid.GetEnergieInhalt(RücklaufPufferVolumen.Value, this.TemperaturMin, this.TemperaturMax);

        /// <summary>
        /// Converts the energy into the volume of water it heats between the two temperatures, adds
        /// it to the charged volume and stores the result as a new fraction, so heater switching is
        /// rechecked on every call.
        /// </summary>
        public void Lade(Energie energie)
        {
            Volumen ladeVolumen = Wasser.Fluid.ConvertEnergieToVolumen(energie, this.TemperaturMin, this.TemperaturMax);

            Volumen aktuellesVolumen = this.GetGeladenesVolumen();
            aktuellesVolumen += ladeVolumen;

            this.SetLadung(new Verhältnis(aktuellesVolumen.InM3 / this.GetMaximalesLadeVolumen().InM3));
        }

        public void SetLadung(Verhältnis ladung)
        {
            // A negative charge means more was drawn than the tank held, which is reported as a
            // tank that is too small.
            if (ladung.Value < 0)
            {
                throw new KtsThermoTankZuKleinBerechnungsException("Das Thermotankvolumen ist nicht ausreichend.");
            }

            _ladung = ladung;

            // Hysteresis: while heating only the off condition is checked, and while idle only the
            // on condition, so the heater keeps its state between the two sensor levels.
            if (_wärmeErzeugerEingeschaltet)
            {
                if (this.GetNachladenAus(_ladung))
                {
                    _wärmeErzeugerEingeschaltet = false;
                }
            }
            else
            {
                if (this.GetNachladenEin(_ladung))
                {
                    _wärmeErzeugerEingeschaltet = true;
                }
            }
        }

        /// <summary>
        /// Forces the heater off after setting full charge, whatever SetLadung decided, so every
        /// simulation starts idle with a full tank.
        /// </summary>
        public void SetzeStartZustand()
        {
            this.SetLadung(Verhältnis.Eins);
            _wärmeErzeugerEingeschaltet = false;
        }

        public bool WärmeErzeugerEingeschaltet() => _wärmeErzeugerEingeschaltet;

        private Volumen GetGeladenesVolumen() => this.GetMaximalesLadeVolumen() * _ladung.Value;
        /// <summary>
        /// Maps the charge linearly onto the height of sensor TF05; a charge of 0.5 with TF05 at
        /// 1.2 m gives 0.6 m.
        /// </summary>
        private Länge GetLadePosition(Verhältnis ladung) => this.AbstandTF05.Value * ladung.Value;

        private Volumen GetMaximalesLadeVolumen() => this.BedarfsVolumen.Value + this.SicherheitsZuschlagsVolumen.Value;

        /// <summary>
        /// The position reaches TF05 only at a charge of 1 or more, so the heater stops once the
        /// tank is fully charged.
        /// </summary>
        private bool GetNachladenAus(Verhältnis ladung)
        {
            var tf05Position = GetLadePosition(ladung);

            if (!this.AbstandTF05.HasValue)
                return false;

            return tf05Position >= this.AbstandTF05.Value;
        }

        /// <summary>
        /// Switches on when the charge level has dropped to TF04; with TF04 at 0.3 m and TF05 at
        /// 1.2 m, that happens at a charge of 0.25 or below.
        /// </summary>
        private bool GetNachladenEin(Verhältnis ladung)
        {
            var tf04Position = GetLadePosition(ladung);

            if (!this.AbstandTF04.HasValue)
                return false;

            return tf04Position <= this.AbstandTF04.Value;
        }

        /// <summary>
        /// The cylinder volume is the total minus two dished bottoms and is shared out in
        /// proportion to the height difference.
        /// </summary>
        private Volumen GetZugehörigesZylinderVolumen(Länge höhenDifferenz) => Volumen.FromLtr((höhenDifferenz / this.HöheZylinder) * (this.Volumen - (this.KlöpperbodenVolumen * 2)).InLtr);
    }
}
