using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Settings;
using static Talrovel.VDI3805.Attributes.VdiRecordAttribute;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(Type.Datensatz, "710.11", "Daten I/Sicherheitsventil (710.11)", "700", false, false)]
    public class Sicherheitsventil
        : Vdi3805RecordIndexed
    {
        /// <summary>
        /// This value decides which of running numbers 8, 9 and 10 applies: as their display names
        /// state, 1 pairs with the heater output, 2 with the collector area and 3 with the blow-off
        /// capacity.
        /// </summary>
        [Description("1 = Sicherheitsventil an Wärmeerzeuger; 2 = Sicherheitsventil in Solaranlagen; 3 = Sicherheitsventil in Kühlsystemen u. an Ausdehnungsgefäßen")]
        [VdiDisplayName(3, "Einsatzbereich")]
        [Category("Satzdaten")]
        public int? Einsatzbereich { get; set; }

        /// <summary>
        /// Beispiel: D/G/H
        /// </summary>
        [Description("Beispiel: D/G/H")]
        [VdiDisplayName(4, "SV Kennbuchstabe")]
        [Category("Satzdaten")]
        public string SvKennbuchstabe { get; set; }

        /// <summary>
        /// This field and Nennmaß form a pair, for example 'DN' and '15' for DN 15; both are
        /// strings, so neither is checked as a number.
        /// </summary>
        [Description("'DN' bzw. 'NPS'")]
        [VdiDisplayName(5, "Nennweitensystem (Anschlussgröße Austritt)")]
        [Category("Satzdaten")]
        public string Nennweitensystem { get; set; }

        [Description("z. B. '15'")]
        [VdiDisplayName(6, "Nennmaß (Anschlussgröße Austritt)")]
        [Category("Satzdaten")]
        public string Nennmaß { get; set; }

        /// <summary>
        /// The set pressure is in bar, unlike the hPa used for pressures in Messeinrichtungen.
        /// </summary>
        [Description("> 0.0")]
        [VdiDisplayName(7, "Ansprechdruck", "bar")]
        [Category("Satzdaten")]
        public double? Ansprechdruck { get; set; }

        [Description("> 0.0")]
        [VdiDisplayName(8, "Maximale Heizleistung Wärmeerzeuger (Sicherheitsventil an Wärmeerzeuger)", "kW")]
        [Category("Satzdaten")]
        public double? MaximaleHeizleistungWärmeerzeuger { get; set; }

        [Description("> 0.0")]
        [VdiDisplayName(9, "Maximale Abblaseleistung (Sicherheitsventil in Kühlsystemen u. an Ausdehnungsgefäßen)", "m³/h")]
        [Category("Satzdaten")]
        public double? MaximaleAbblaseleistung { get; set; }

        /// <summary>
        /// The collector entry area in m² belongs to Einsatzbereich 2, per the display names.
        /// </summary>
        [Description("> 0.0")]
        [VdiDisplayName(10, "Kollektor-Eintrittsfläche (Sicherheitsventil in Solaranlagen)", "m²")]
        [Category("Satzdaten")]
        public double? Kollektor { get; set; }

        [Description("z.B. offen, Werkseinstellung")]
        [VdiDisplayName(11, "Einstellung I (alphanumerisch)")]
        [Category("Satzdaten")]
        public string EinstellungIAlphanumerisch { get; set; }

        [VdiDisplayName(12, "Einstellung I (numerisch)")]
        [Category("Satzdaten")]
        public double? EinstellungINumerisch { get; set; }

        [VdiDisplayName(13, "Schrittweite der Einstellung I")]
        [Category("Satzdaten")]
        public double? SchrittweiteDerEinstellungI { get; set; }

        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            get
            {
                return Parent<ArmaturenGrunddaten>();
            }
        }
    }
}
