/*
 * Builds ThermoBox and ThermoTank objects from KTS thermo box and tank data, using texts and
 * prices that the caller supplies. CreateThermoBox creates an empty ThermoBox and passes it to
 * SetProperties, which copies the fields across. CreateThermoTank fills a ThermoTank in a single
 * initializer and scales the tank quantities by the number of devices in the cascade.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.ObjectModel;
using System.Linq;

namespace Talrovel.KTS.Material
{
    internal static class ExtensionMethods
    {
        public static ThermoBox CreateThermoBox(this IKtsThermoBoxData thermobox, string tbShortText1,
            string tbShortText2, decimal price, string pmShortText1, string pmShortText2)
        {
            var result = new ThermoBox();
            SetProperties(result, thermobox, tbShortText1, tbShortText2, price, pmShortText1, pmShortText2);
            return result;
        }

        private static void SetProperties(ThermoBox thermoBox, IKtsThermoBoxData thermoBoxData,
            string thermoBoxShortText1, string thermoBoxShortText2, decimal thermoBoxPrice, string pumpeShortText1,
            string pumpeShortText2)
        {
            thermoBox.ArtikelNr = thermoBoxData.DatanormLink.ArtikelId;
            thermoBox.AnzahlInKaskade = thermoBoxData.AnzahlGeräte;
            thermoBox.Ausführung = (ThermoBoxAusführung)thermoBoxData.WärmetauscherAusführung;
            thermoBox.Kurztext1 = thermoBoxShortText1;
            thermoBox.Kurztext2 = thermoBoxShortText2;
            // The pump label needs both pump short texts. For 3 devices with texts "P1" and "P2"
            // it reads "3 x P1 P2". If either text is null, it falls back to "3 x Integrierte
            // Pumpe".
            thermoBox.PumpenBezeichnung = pumpeShortText1 != null && pumpeShortText2 != null
                ? $"{thermoBox.AnzahlInKaskade} x {pumpeShortText1} {pumpeShortText2}"
                : $"{thermoBox.AnzahlInKaskade} x Integrierte Pumpe";
            thermoBox.Nennweite = thermoBoxData.Nennweite;
            thermoBox.PlattenAnzahl = thermoBoxData.Plattenanzahl;
            // Preis is a double, so the decimal price is converted and may lose precision.
            thermoBox.Preis = (double)thermoBoxPrice;
            thermoBox.MinAufstellFlächenBreite = thermoBoxData.MinimaleAufstellflächenBreite;
            thermoBox.MinAufstellFlächenTiefe = thermoBoxData.MinimaleAufstellflächenTiefe;
        }

        public static ThermoTank CreateThermoTank(this IKtsThermoTankData thermoTankData, int anzahlGeräte,
            string shortText1, string shortText2, decimal price)
        {
            // Volumen, KlöpperbodenVolumen and Preis are totals for the whole cascade: a tank
            // volume of 500 with anzahlGeräte 2 gives 1000, and a price of 1200 gives 2400.
            // Height, diameter and the other dimensions stay per tank. Only the last KvWerte entry
            // is used, and Enumerable.Last throws if the sequence is empty. The minimum footprint
            // is a square whose width and depth both equal the diameter.
            var result = new ThermoTank
            {
                Kurztext1 = shortText1,
                Kurztext2 = shortText2,
                AnzahlInKaskade = anzahlGeräte,
                Volumen = thermoTankData.TankVolumen * anzahlGeräte,
                KlöpperbodenVolumen = thermoTankData.TankbodenVolumen * anzahlGeräte,
                HöheZylinder = thermoTankData.ZylinderHöhe,
                Durchmesser = thermoTankData.Durchmesser,
                KvWert = thermoTankData.KvWerte.Last(),
                Preis = (double)(price * anzahlGeräte),
                ArtikelNr = thermoTankData.DatanormLink.ArtikelId,
                Bauhöhe = thermoTankData.BauhöheH,
                Kippmass = thermoTankData.KippMass,
                AbstandUntersterAnschlussZuUntererSchweissnaht =
                    thermoTankData.AbstandUntersterAnschlussZuUntererSchweissnaht,
                MinAufstellFlächenBreite = Länge.FromMeter(thermoTankData.Durchmesser.InMeter),
                MinAufstellFlächenTiefe = Länge.FromMeter(thermoTankData.Durchmesser.InMeter)
            };
            return result;
        }
    }
}
