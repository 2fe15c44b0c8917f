/*
 * Checks that the planned units fit the installation room. The ThermoTank must pass through the
 * doorway, and its KippMass must fit under the ceiling. The floor areas reserved for ThermoBox and
 * ThermoTank must hold them. Each check runs only when its switch in the room options is on, and
 * the first shortfall throws a KtsValidationException whose message names the needed and the
 * available size.
 */
using Talrovel.KTS.Contracts.Result;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Services.Berechnung;
using System.Globalization;

namespace Talrovel.KTS.Services.Validation.Rules
{
    internal class AbmessungenValidationRule : ValidationRule
    {
        /// <summary>
        /// The order is fixed: access first, then the ThermoBox area, then the ThermoTank area.
        /// Each failure throws, so only the first violated condition is reported.
        /// </summary>
        internal override void Validate(
            BerechnungsErgebnis berechnungsErgebnis,
            DruckVerlust? maximalerDruckverlust = null,
            Temperatur? maximaleWärmequellenVorlaufTemperatur = null)
        {
            if (berechnungsErgebnis.BerechnungsOptionen.TechnikZentraleOptionen.IstZugangsValidierungThermoTankEnabled)
            {
                ValidateThermoTankZugang(berechnungsErgebnis);
            }

            if (berechnungsErgebnis.BerechnungsOptionen.TechnikZentraleOptionen.IstAufstellmaßValidierungThermoBoxEnabled)
            {
                ValidateThermoBoxAufstellfläche(berechnungsErgebnis);
            }

            if (berechnungsErgebnis.BerechnungsOptionen.TechnikZentraleOptionen.IstAufstellmaßValidierungThermoTankEnabled)
            {
                ValidateThermoTankAufstellfläche(berechnungsErgebnis);
            }
        }

        /// <summary>
        /// The box's own minimum width is compared with the area's Länge, and its minimum depth
        /// with the area's Breite; equal sizes pass.
        /// </summary>
        internal void ValidateThermoBoxAufstellfläche(BerechnungsErgebnis berechnungsErgebnis)
        {
            TechnikZentraleOptionen technikZentraleOptionen = berechnungsErgebnis.BerechnungsOptionen.TechnikZentraleOptionen;
            ObjectModel.ThermoBox thermoBox = berechnungsErgebnis.KtsBaugruppe.ThermoBox;
            Länge maxAufstellFlächenLänge = technikZentraleOptionen.AufstellflächeThermoBox.Länge;
            Länge maxAufstellFlächenBreite = technikZentraleOptionen.AufstellflächeThermoBox.Breite;

            if (thermoBox.MinAufstellFlächenBreite > maxAufstellFlächenLänge)
            {
                throw new KtsValidationException(string.Format(CultureInfo.CurrentCulture, "Nicht genug Platz für ThermoBox(en). Benötigt: {0}. Verfügbar gemäß Aufstellfläche: {1}", thermoBox.MinAufstellFlächenBreite, maxAufstellFlächenLänge));
            }

            if (thermoBox.MinAufstellFlächenTiefe > maxAufstellFlächenBreite)
            {
                throw new KtsValidationException(string.Format(CultureInfo.CurrentCulture, "Nicht genug Platz für ThermoBox(en). Benötigte Tiefe: {0}. Verfügbar gemäß Aufstellfläche: {1}", thermoBox.MinAufstellFlächenTiefe, maxAufstellFlächenBreite));
            }
        }

        internal void ValidateThermoTankAufstellfläche(BerechnungsErgebnis berechnungsErgebnis)
        {
            TechnikZentraleOptionen technikZentraleOptionen = berechnungsErgebnis.BerechnungsOptionen.TechnikZentraleOptionen;

            ObjectModel.ThermoTank thermoTank = berechnungsErgebnis.KtsBaugruppe.ThermoTank;
            Länge tankDurchmesser = thermoTank.Produkt.Durchmesser.Radius * 2;

            // Tanks stand in a row with 300 mm clearance before, between and after them, so n
            // tanks need n diameters plus n+1 gaps. A radius of 400 mm and three tanks give 3·800
            // + 4·300 = 3600 mm.
            Länge minAufstellFlächenLänge = tankDurchmesser * thermoTank.AnzahlInKaskade + LuftZwischenTankUndWand * (thermoTank.AnzahlInKaskade + 1);
            // The depth is one diameter plus the 300 mm wall clearance and the 500 mm space in
            // front; an 800 mm tank needs 800 + 300 + 500 = 1600 mm.
            Länge minAufstellFlächenBreite = tankDurchmesser + LuftZwischenTankUndWand + PlatzVorThermoTank;
            Länge maxAufstellFlächenLänge = technikZentraleOptionen.AufstellflächeThermoTank.Länge;
            Länge maxAufstellFlächenBreite = technikZentraleOptionen.AufstellflächeThermoTank.Breite;

            if (minAufstellFlächenLänge > maxAufstellFlächenLänge)
            {
                throw new KtsValidationException(
                    string.Format(CultureInfo.CurrentCulture, "Nicht genug Platz für ThermoTank(s). Benötigt: {0}. Verfügbar gemäß Aufstellfläche: {1}", minAufstellFlächenLänge, maxAufstellFlächenLänge));
            }

            if (minAufstellFlächenBreite > maxAufstellFlächenBreite)
            {
                throw new KtsValidationException(
                    string.Format(CultureInfo.CurrentCulture, "Nicht genug Platz für ThermoTank(s). Benötigte Tiefe: {0}. Verfügbar gemäß Aufstellfläche: {1}", minAufstellFlächenBreite, maxAufstellFlächenBreite));
            }
        }

        /// <summary>
        /// Checks a single tank's product data, so the cascade count plays no part here.
        /// </summary>
        internal void ValidateThermoTankZugang(BerechnungsErgebnis berechnungsErgebnis)
        {
            TechnikZentraleOptionen technikZentraleOptionen = berechnungsErgebnis.BerechnungsOptionen.TechnikZentraleOptionen;

            // Zugang
            Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IThermoTank thermoTank = berechnungsErgebnis.KtsBaugruppe.ThermoTank.Produkt;
            Länge tankDurchmesser = thermoTank.Durchmesser.Radius * 2;
            // Keeps a 20 mm clearance: with a 1000 mm doorway, a 980 mm tank passes and a 981 mm
            // tank fails. The message shows the unreduced doorway width.
            if (tankDurchmesser > technikZentraleOptionen.ZugangsBreite - LuftZwischenObjektUndZugangOderDecke)
            {
                throw new KtsValidationException(
                    string.Format(CultureInfo.CurrentCulture, "Der ThermoTank mit Durchmesser {0} ist zu groß für einen {1} breiten Zugang.", tankDurchmesser, technikZentraleOptionen.ZugangsBreite));
            }

            // Decke
            if (thermoTank.KippMass > technikZentraleOptionen.DeckenHöhe - LuftZwischenObjektUndZugangOderDecke)
            {
                // The tank's KippMass must stay at least 20 mm below the ceiling height; as above,
                // the message reports the full ceiling height.
                throw new KtsValidationException(
                    string.Format(CultureInfo.CurrentCulture, "Das Kippmaß {0} des Thermotanks ist zu groß für einen {1} hohen Raum.", thermoTank.KippMass, technikZentraleOptionen.DeckenHöhe));
            }
        }

        /// <summary>
        /// Clearance subtracted from both the doorway width and the ceiling height before
        /// comparing.
        /// </summary>
        internal static readonly Länge LuftZwischenObjektUndZugangOderDecke = Länge.FromMilliMeter(20);
        /// <summary>
        /// Gap counted between neighbouring tanks and at each end of the row, and once more for the
        /// depth.
        /// </summary>
        internal static readonly Länge LuftZwischenTankUndWand = Länge.FromMilliMeter(300);
        /// <summary>
        /// Extra depth added in front of the tank row.
        /// </summary>
        internal static readonly Länge PlatzVorThermoTank = Länge.FromMilliMeter(500);
    }
}
