/*
 * Holds the data of a connecting sewer component as immutable values: the wastewater system it
 * belongs to, the backwater level and storage volume, the pipe invert and backwater level above
 * sea level, and the incoming slope, nominal size and flows. Both constructors set the same ten
 * properties. One takes the shared fields separately and passes them to Component, and the other
 * takes a ComponentData object. The properties are get-only, so each value is fixed at
 * construction, and the ValueDescription attributes decide label, unit and format when the values
 * are shown.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// Anbindungskanal
    /// </summary>
    [Serializable]
    public sealed class Anbindungskanal : Component
    {
        /// <summary>
        /// The shared fields go to Component in its own order, with ausgelegterartikel before
        /// artikelnummer and bauteilid after kurztext2. The ten sewer-specific values follow the
        /// shared ones in this parameter list.
        /// </summary>
        public Anbindungskanal(Int32 abwassersystem, String abwassersystemtyp, Double höherückstauebeneinmeter, Double stauraumvolumeninkubikmeter,
           ArticleNumber artikelnummer, String ausgelegterartikel, CadHandle bauteilhandle, String bauteilid, String bauteilklasse,
           String bauteilsymbol, ManufacturerId hersteller, String kurztext1, String kurztext2, Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem,
           Double? rohrSohleÜberNormalNull, Double? rückstauebeneÜberNormalNull, Double gefälleEingehend, Int32 nennweiteEingehend, Double gesamtAbwasserAbflussQtot, Double zulässigerAbwasserabflussQmax)
           : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            AbwasserSystem = abwassersystem;
            AbwasserSystemTyp = abwassersystemtyp;
            HöheRückstauEbeneInMeter = höherückstauebeneinmeter;
            StauraumVolumenInKubikmeter = stauraumvolumeninkubikmeter;
            RohrSohleÜberNormalNull = rohrSohleÜberNormalNull;
            RückstauebeneÜberNormalNull = rückstauebeneÜberNormalNull;
            GefälleEingehend = gefälleEingehend;
            NennweiteEingehend = nennweiteEingehend;
            GesamtAbwasserAbflussQtot = gesamtAbwasserAbflussQtot;
            ZulässigerAbwasserabflussQmax = zulässigerAbwasserabflussQmax;
        }

        /// <summary>
        /// Orders the sewer values differently from the first constructor, with the relative
        /// backwater height and the storage volume ahead of the system number. Most parameters are
        /// double, so swapped arguments of that type are not caught by the compiler.
        /// </summary>
        public Anbindungskanal(
                ComponentData.ComponentData componentData,
                double höherückstauebeneinmeter,
                double stauraumvolumeninkubikmeter,
                int abwassersystem,
                string abwassersystemtyp, 
                double? rohrSohleÜberNormalNull, 
                double? rückstauebeneÜberNormalNull,
                double gefälleEingehend, 
                int nennweiteEingehend, 
                double gesamtAbwasserAbflussQtot, 
                double zulässigerAbwasserabflussQmax
            ) : base(componentData)
        {
            HöheRückstauEbeneInMeter = höherückstauebeneinmeter;
            StauraumVolumenInKubikmeter = stauraumvolumeninkubikmeter;
            AbwasserSystem = abwassersystem;
            AbwasserSystemTyp = abwassersystemtyp;
            RohrSohleÜberNormalNull = rohrSohleÜberNormalNull;
            RückstauebeneÜberNormalNull = rückstauebeneÜberNormalNull;
            GefälleEingehend = gefälleEingehend;
            NennweiteEingehend = nennweiteEingehend;
            GesamtAbwasserAbflussQtot = gesamtAbwasserAbflussQtot;
            ZulässigerAbwasserabflussQmax = zulässigerAbwasserabflussQmax;

        }

        [ValueDescription("Nummer des Abwasser-Systems")]
        public Int32 AbwasserSystem { get; }

        [ValueDescription("Typ des Abwasser-Systems")]
        public String AbwasserSystemTyp { get; }

        /// <summary>
        /// This relative backwater height and the absolute RückstauebeneÜberNormalNull below are
        /// set independently; neither is derived from the other here.
        /// </summary>
        [ValueDescription("Rückstauebene relativ", Unit = "m", ValueFormat = "F2")]
        public Double HöheRückstauEbeneInMeter { get; }

        [ValueDescription("Stauraumvolumen", Unit = "m³", ValueFormat = "F1")]
        public Double StauraumVolumenInKubikmeter { get; }

        // Schachtspezifische Properties

        [ValueDescription("Rohrsohle", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "R={0}{unit}")]
        public Double? RohrSohleÜberNormalNull { get; }

        /// <summary>
        /// The custom format has a positive, a negative and a zero section, so 1.5 shows as +1.50,
        /// -0.3 as -0.30 and exactly 0 as a bare 0. A null value carries no level at all.
        /// </summary>
        [ValueDescription("Rückstauebene absolut", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "RSE={0}{unit}")]
        public Double? RückstauebeneÜberNormalNull { get; }

        [ValueDescription("Gefälle", Unit = "%", ValueFormat = "F1")]
        public Double GefälleEingehend { get; }

        [ValueDescription("Nennweite, eingehend", Fullformat = "DN{0}")]
        public Int32 NennweiteEingehend { get; }

        /// <summary>
        /// The total flow and the permitted flow are both in l/s with two decimals. This class does
        /// not compare Qtot with Qmax.
        /// </summary>
        [ValueDescription("Gesamter Abfluss Qtot", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qtot={0}{unit}")]
        public Double GesamtAbwasserAbflussQtot { get; }

        [ValueDescription("Zulässiger Abfluss Qmax", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qmax={0}{unit}")]
        public Double ZulässigerAbwasserabflussQmax { get; }
    }
}
