using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Validation;
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    /// <summary>
    /// VDI-Satztyp 710.09.
    /// </summary>
    [VdiRecord(20, "710.09", "Durchlauferhitzer (710.09)", "700", false, false)]
    public class Durchlauferhitzer : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Gibt den übergeordneten Datensatz des Typs Talrovel.VDI3805.Blatt20.Records.Kenngrößen zurück.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord { get; }

        /// <summary>
        /// Gibt die Trinkwasserzapfmenge von in Liter pro Minute zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Trinkwasserzapfmenge von in Liter pro Minute.</returns>
        [VdiDisplayName(3, "Trinkwasserzapfmenge von", "l/min", false)]
        [Category("Satzdaten")]
        [Description("bei einer Temperaturerhöhung von 28 K")]
        public double? TrinkwasserzapfmengeVon { get; set; }

        /// <summary>
        /// Gibt die Trinkwasserzapfmenge bis in Liter pro Minute zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Trinkwasserzapfmenge bis in Liter pro Minute.</returns>
        [VdiDisplayName(4, "Trinkwasserzapfmenge bis", "l/min", false)]
        [Category("Satzdaten")]
        [Description("bei einer Temperaturerhöhung von 28 K")]
        public double? TrinkwasserzapfmengeBis { get; set; }

        /// <summary>
        /// Gibt die Einschaltzapfmenge in Liter pro Minute zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Einschaltzapfmenge in Liter pro Minute.</returns>
        [VdiDisplayName(5, "Einschaltzapfmenge", "l/min", false)]
        [Category("Satzdaten")]
        [Description("DIN 44851")]
        public double? Einschaltzapfmenge { get; set; }

        /// <summary>
        /// Gibt die maximale Entnahmemenge in Liter pro Minute zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die maximale Entnahmemenge in Liter pro Minute.</returns>
        [VdiDisplayName(6, "Maximale Entnahmemenge", "l/min", false)]
        [Category("Satzdaten")]
        [Description("bei einer Temperaturerhöhung von 28 K")]
        public double? MaximaleEntnahmemenge { get; set; }

        /// <summary>
        /// Gibt die Kennziffer Leistungssteuerung(-regelung) zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Kennziffer Leistungssteuerung(-regelung).</returns>
        [VdiDisplayName(7, "Kennziffer Leistungssteuerung(-regelung)", false)]
        [Category("Satzdaten")]
        public int? KennzifferLeistungssteuerung { get; set; }

        /// <summary>
        /// Gibt die Bezeichnung der Leistungssteuerung zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Bezeichnung der Leistungssteuerung.</returns>
        [VdiDisplayName(8, "Bezeichnung der Leistungssteuerung", false)]
        [Category("Satzdaten")]
        public string BezeichnungDerLeistungssteuerung { get; set; }

        /// <summary>
        /// Gibt die Leistungsaufnahme Volllast in Kilowatt zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Leistungsaufnahme Volllast in Kilowatt.</returns>
        [VdiDisplayName(9, "Leistungsaufnahme Volllast", "kW", false)]
        [Category("Satzdaten")]
        public double? LeistungsaufnahmeVolllast { get; set; }

        /// <summary>
        /// Gibt die Leistungsaufnahme von in Kilowatt zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Leistungsaufnahme von in Kilowatt.</returns>
        [VdiDisplayName(10, "Leistungsaufnahme von", "kW", false)]
        [Category("Satzdaten")]
        public double? LeistungsaufnahmeVon { get; set; }

        /// <summary>
        /// Gibt die Leistungsaufnahme bis in Kilowatt zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Leistungsaufnahme bis in Kilowatt.</returns>
        [VdiDisplayName(11, "Leistungsaufnahme bis", "kW", false)]
        [Category("Satzdaten")]
        public double? LeistungsaufnahmeBis { get; set; }

        /// <summary>
        /// Gibt die zulässiger Betrierbsüberdruck Heizwasserseite in Bar zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die zulässiger Betrierbsüberdruck Heizwasserseite in Bar.</returns>
        [VdiDisplayName(12, "Zulässiger Betrierbsüberdruck Heizwasserseite", "bar", false)]
        [Category("Satzdaten")]
        public double? ZulässigerBetrierbsüberdruckHeizwasserseite { get; set; }

        /// <summary>
        /// Gibt die Differenzdruck trinkwasserseitig in Millibar zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Differenzdruck trinkwasserseitig in Millibar.</returns>
        [VdiDisplayName(13, "Differenzdruck trinkwasserseitig", "mbar", false)]
        [Category("Satzdaten")]
        [Description("bei Einschaltzapfmenge")]
        public double? DifferenzdruckTrinkwasserseitig { get; set; }

        /// <summary>
        /// Gibt die max. Lastprofil zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die max. Lastprofil.</returns>
        [VdiDisplayName(14, "Max. Lastprofil", false)]
        [Category("Satzdaten")]
        [Description("Nach ErP-Richtlinie 1 = 3XS, 2 = XXS, 3 = XS, 4 = S, 5 = M, 6 = L, 7 = XL, 8 = XXL, 9 = 3XL, 10 = 4XL")]
        public int? MaxLastprofil { get; set; }
    }
}
