/*
 * Checks that the chosen ThermoTank and ThermoBox fit the room described in
 * TechnikZentraleOptionen. The tank must pass through the access opening and be tiltable under the
 * ceiling, and both units must fit their set-up areas. Validate runs each check only when its
 * option flag is on, in the order access, box area, tank area. Each check throws
 * GalnerelValidationException at the first size that is exceeded and otherwise returns nothing, so
 * a caller learns of only one problem per run.
 */
using System.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.GALNEREL.Exceptions;
using Talrovel.GALNEREL.ObjectModel;
using Talrovel.GALNEREL.Services.Berechnung;

namespace Talrovel.GALNEREL.Services.Validation.Rules
{
    using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

    internal class AbmessungenValidationRule : ValidationRule
    {
        /// <summary>
        /// This 20 mm clearance is subtracted from both the access width and the ceiling height
        /// before the tank is compared with them.
        /// </summary>
        internal static readonly Länge LuftZwischenObjektUndZugangOderDecke =
            Länge.FromMilliMeter(20);

        /// <summary>
        /// This 300 mm gap goes to each wall and between neighbouring tanks. It is also added once
        /// to the required depth of the tank area.
        /// </summary>
        internal static readonly Länge LuftZwischenTankUndWand =
            Länge.FromMilliMeter(300);

        /// <summary>
        /// This 500 mm of free space in front of the tanks counts toward the required depth only.
        /// </summary>
        internal static readonly Länge PlatzVorThermoTank =
            Länge.FromMilliMeter(500);

        #region implemented abstract members of ValidationRule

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

        #endregion

        /// <summary>
        /// Compares the box's minimum width with the area's Länge and its minimum depth with the
        /// area's Breite. The width check runs first, and a size equal to the available one passes
        /// because the tests are strict.
        /// </summary>
        internal void ValidateThermoBoxAufstellfläche(BerechnungsErgebnis berechnungsErgebnis)
        {
            TechnikZentraleOptionen technikZentraleOptionen = berechnungsErgebnis.BerechnungsOptionen.TechnikZentraleOptionen;
            ThermoBox thermoBox = berechnungsErgebnis.GalnerelBaugruppe.ThermoBox;
            Länge verfügbareAufstellflächeLänge = technikZentraleOptionen.AufstellflächeThermoBox.Länge;
            Länge verfügbareAufstellflächeBreite = technikZentraleOptionen.AufstellflächeThermoBox.Breite;

            if (thermoBox.MinAufstellFlächenBreite > verfügbareAufstellflächeLänge)
            {
                throw new GalnerelValidationException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "Nicht genug Platz für ThermoBox(en). Benötigt: {0}. Verfügbar gemäß Aufstellfläche: {1}",
                        thermoBox.MinAufstellFlächenBreite,
                        verfügbareAufstellflächeLänge));
            }

            if (thermoBox.MinAufstellFlächenTiefe > verfügbareAufstellflächeBreite)
            {
                throw new GalnerelValidationException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "Nicht genug Platz für ThermoBox(en). Benötigte Tiefe: {0}. Verfügbar gemäß Aufstellfläche: {1}",
                        thermoBox.MinAufstellFlächenTiefe,
                        verfügbareAufstellflächeBreite));
            }
        }

        internal void ValidateThermoTankAufstellfläche(BerechnungsErgebnis berechnungsErgebnis)
        {
            TechnikZentraleOptionen technikZentraleOptionen = berechnungsErgebnis.BerechnungsOptionen.TechnikZentraleOptionen;
            ThermoTank thermoTank = berechnungsErgebnis.GalnerelBaugruppe.ThermoTank;
            // The diameter is derived from the radius, so a tank with a radius of 400 mm gives 800
            // mm.
            Länge thermoTankDurchmesser = thermoTank.Produkt.Durchmesser.Radius * 2;

            // Berechnung Breite Aufstellfläche = durchmesser * anzahl + Luft rechts und links + Luft zwischen den Tanks
            Länge anzahlTanksDurchmesser = thermoTankDurchmesser * thermoTank.AnzahlInKaskade;

            // One gap is counted per tank plus one more, because gaps sit on both outer sides and
            // between tanks: two tanks of 800 mm need 1600 + 3 × 300 = 2500 mm of length.
            Länge luftLänge = LuftZwischenTankUndWand * (thermoTank.AnzahlInKaskade + 1);
            Länge minimaleLänge = anzahlTanksDurchmesser + luftLänge;

            // Depth does not depend on the cascade count: the same tank needs 800 + 300 + 500 =
            // 1600 mm.
            Länge minimaleBreite = thermoTankDurchmesser + LuftZwischenTankUndWand + PlatzVorThermoTank;

            Länge verfügbareAufstellflächeLänge = technikZentraleOptionen.AufstellflächeThermoTank.Länge;
            Länge verfügbareAufstellflächeBreite = technikZentraleOptionen.AufstellflächeThermoTank.Breite;

            // Length is tested before depth, so when both are too short only the length message is
            // thrown.
            if (minimaleLänge > verfügbareAufstellflächeLänge)
            {
                throw new GalnerelValidationException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "Nicht genug Platz für ThermoTank(s). Benötigt: {0}. Verfügbar gemäß Aufstellfläche: {1}",
                        minimaleLänge,
                        verfügbareAufstellflächeLänge));
            }

            if (minimaleBreite > verfügbareAufstellflächeBreite)
            {
                throw new GalnerelValidationException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "Nicht genug Platz für ThermoTank(s). Benötigte Tiefe: {0}. Verfügbar gemäß Aufstellfläche: {1}",
                        minimaleBreite,
                        verfügbareAufstellflächeBreite));
            }
        }

        internal void ValidateThermoTankZugang(BerechnungsErgebnis berechnungsErgebnis)
        {
            TechnikZentraleOptionen technikZentraleOptionen = berechnungsErgebnis.BerechnungsOptionen.TechnikZentraleOptionen;

            // Only the single product's dimensions are used, and the cascade count plays no part
            // in the access check.
            IThermoTank thermoTank = berechnungsErgebnis.GalnerelBaugruppe.ThermoTank.Produkt;
            Länge durchmesser = thermoTank.Durchmesser.Radius * 2;

            // A tank of 800 mm diameter just passes a ZugangsBreite of 820 mm, since 820 − 20 =
            // 800 and only a larger diameter fails.
            if (durchmesser > technikZentraleOptionen.ZugangsBreite - LuftZwischenObjektUndZugangOderDecke)
            {
                throw new GalnerelValidationException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "Der ThermoTank mit Durchmesser {0} ist zu groß für einen {1} breiten Zugang.",
                        durchmesser,
                        technikZentraleOptionen.ZugangsBreite));
            }

            // KippMass is compared with the ceiling height less the same 20 mm clearance, but the
            // message shows the full DeckenHöhe rather than the reduced limit.
            if (thermoTank.KippMass > (technikZentraleOptionen.DeckenHöhe - LuftZwischenObjektUndZugangOderDecke))
            {
                throw new GalnerelValidationException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "Das Kippmaß {0} des Thermotanks ist zu groß für einen {1} hohen Raum.",
                        thermoTank.KippMass,
                        technikZentraleOptionen.DeckenHöhe));
            }
        }
    }
}
