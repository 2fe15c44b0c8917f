/*
 * Defines two indexed sub-records that hang below the characteristics record Kenngrößen: one for
 * an electric auxiliary heat source and one for solar, buffer or combination storage. Both carry
 * only nullable property data whose VdiDisplayName positions start at 3. Both reach their parent
 * by looking it up in the owning TGA number object's record collection rather than through a
 * stored reference. The "700" argument in each VdiRecord attribute matches the record key that
 * Kenngrößen declares.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    #region VDI Record Zusatzwärmequelle


    [VdiRecord(20, "710.04", "Elektrische Zusatzwärmequelle (710.04)", "700", false, false)]
    public class ElektrischeZusatzwärmequelle : Vdi3805RecordIndexed
    {
        /// <summary>
        /// The parent is resolved on every read: ParentObject is cast to Vdi3805ObjectTgaNummer, a
        /// RecordKeyZweiwertig is built from that object's VdiRecords and typeof(Kenngrößen), and
        /// the entry under that key is cast back to Kenngrößen. A ParentObject of another type
        /// raises InvalidCastException, a null ParentObject fails on the VdiRecords access, and a
        /// stored entry of another type fails the final cast.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord { get { return (Kenngrößen)((Vdi3805ObjectTgaNummer)ParentObject).VdiRecords[new RecordKeyZweiwertig(((Vdi3805ObjectTgaNummer)this.ParentObject).VdiRecords, typeof(Kenngrößen))]; } }

        [VdiDisplayName(3, "Einbauhöhe im Speicher", "mm", indexed: false)]
        [Category("Satzdaten")]
        [Description("gemessen ab Aufstellniveau/Fußboden für horizontale Ausrichtung und Oberkante Wasserraum für vertikale Ausrichtung")]
        public double? EinbauhöheImSpeicher { get; set; }

        /// <summary>
        /// The code 1 or 2 is held as double?, so comparisons against it work on 1.0 or 2.0, and
        /// nothing here rejects other values.
        /// </summary>
        [VdiDisplayName(4, "Ausrichtung der Zusatzwärmequelle", indexed: false)]
        [Category("Satzdaten")]
        [Description("1 = horizontal; 2 = vertikal")]
        public double? AusrichtungDerZusatzwärmequelle { get; set; }

        /// <summary>
        /// Pos. 4 is AusrichtungDerZusatzwärmequelle above, which carries position 4; no setter
        /// checks or clears this length when the orientation is 1.
        /// </summary>
        [VdiDisplayName(5, "Länge der Zusatzwärmequelle", "mm", indexed: false)]
        [Category("Satzdaten")]
        [Description("nur bei Pos. 4 = 2")]
        public double? LängeDerZusatzwärmequelle { get; set; }

        [VdiDisplayName(6, "Elektrische Anschlussleistung", "kW", indexed: false)]
        [Category("Satzdaten")]
        [Description("Maximale Leistung")]
        public double? ElektrischeAnschlussleistung { get; set; }

        [VdiDisplayName(7, "Anteil des Warmwasserwärmebedarfs, der durch die Zusatzwärmequelle gedeckt wird", "%", indexed: false)]
        [Category("Satzdaten")]
        [Description("in Bezug auf den Gesamt Warmwasserwärmebedarf")]
        public double? AnteilWarmwasserwärmebedarf { get; set; }

        [VdiDisplayName(8, "Minimale Elektrische Anschlussleistung", "kW", indexed: false)]
        [Category("Satzdaten")]
        public double? MinimaleElektrischeAnschlussleistung { get; set; }

        /// <summary>
        /// The count is stored as double?, so the type does not reject fractional values.
        /// </summary>
        [VdiDisplayName(9, "Anzahl der Leistungsstufen", indexed: false)]
        [Category("Satzdaten")]
        public double? AnzahlDerLeistungsstufen { get; set; }

        [VdiDisplayName(10, "beheizbares Speichervolumen des Heizstabs", "l", indexed: false)]
        [Category("Satzdaten")]
        public double? BeheizbaresSpeichervolumenDesHeizstabs { get; set; }

    }
    #endregion VDI Record Zusatzwärmequelle


    #region VDI Record Speicher


    /// <summary>
    /// Storage record keyed 710.03 that covers solar, buffer and combination tanks, which are told
    /// apart by Speichertyp at position 24 rather than by separate classes.
    /// </summary>
    [VdiRecord(20, "710.03", "Solarspeicher/Pufferspeicher/Kombispeicher (710.03)", "700", false, false)]
    public class Speicher : Vdi3805RecordIndexed
    {
        /// <summary>
        /// This is the same lookup as ElektrischeZusatzwärmequelle.ParentRecord, with the same cast
        /// failures, so the two copies must change together if the parent type or the key
        /// construction changes.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord { get { return (Kenngrößen)((Vdi3805ObjectTgaNummer)ParentObject).VdiRecords[new RecordKeyZweiwertig(((Vdi3805ObjectTgaNummer)this.ParentObject).VdiRecords, typeof(Kenngrößen))]; } }

        /// <summary>
        /// All volumes are in litres and stored independently; Gesamtvolumen is not computed from
        /// the trinkwasser and Heizungswasser volumes, so a sum such as 200 + 100 is never checked
        /// against it.
        /// </summary>
        [VdiDisplayName(3, "Gesamtvolumen", "l", indexed: false)]
        [Category("Satzdaten")]
        public double? Gesamtvolumen { get; set; }

        [VdiDisplayName(4, "Volumen trinkwasser", "l", indexed: false)]
        [Category("Satzdaten")]
        public double? VolumenTrinkwasser { get; set; }

        [VdiDisplayName(5, "Volumen Heizungswasser", "l", indexed: false)]
        [Category("Satzdaten")]
        public double? VolumenHeizungswasser { get; set; }

        [VdiDisplayName(6, "Bereitschaftsvolumen", "l", indexed: false)]
        [Category("Satzdaten")]
        public double? Bereitschaftsvolumen { get; set; }

        [VdiDisplayName(7, "Volumenanteil Heizungswasser für Trinkwassererwärmung", "l", indexed: false)]
        [Category("Satzdaten")]
        public double? VolumenanteilHeizungswasserFürTrinkwassererwärmung { get; set; }

        [VdiDisplayName(8, "Wärmeübertragerfläche für Trinkwasser", "m²", indexed: false)]
        [Category("Satzdaten")]
        public double? WärmeübertragerflächeFürTrinkwasser { get; set; }

        [VdiDisplayName(9, "Wärmeübertragerfläche für Heizung", "m²", indexed: false)]
        [Category("Satzdaten")]
        public double? WärmeübertragerflächeFürHeizung { get; set; }

        [VdiDisplayName(11, "Wärmeübertragerfläche Solar", "m²", indexed: false)]
        [Category("Satzdaten")]
        public double? WärmeübertragerflächeSolar { get; set; }

        [VdiDisplayName(12, "Maximaler Betriebsüberdruck Warmwasser", "bar", indexed: false)]
        [Category("Satzdaten")]
        public double? MaximalerBetriebsüberdruckWarmwasser { get; set; }

        [VdiDisplayName(13, "Maximaler Betriebsüberdruck Heizung", "bar", indexed: false)]
        [Category("Satzdaten")]
        public double? MaximalerBetriebsüberdruckHeizung { get; set; }

        [VdiDisplayName(14, "Maximaler Betriebsüberdruck Sonstiges", "bar", indexed: false)]
        [Category("Satzdaten")]
        public double? MaximalerBetriebsüberdruckSonstiges { get; set; }

        [VdiDisplayName(15, "Maximale Heizungsvorlauftemperatur", "°C", indexed: false)]
        [Category("Satzdaten")]
        public double? MaximaleHeizungsvorlauftemperatur { get; set; }

        [VdiDisplayName(16, "Maximale Speicherwassertemperatur", "°C", indexed: false)]
        [Category("Satzdaten")]
        public double? MaximaleSpeicherwassertemperatur { get; set; }

        [VdiDisplayName(17, "Maximale Vorlauftemperatur Solar", "°C", indexed: false)]
        [Category("Satzdaten")]
        public double? MaximaleVorlauftemperaturSolar { get; set; }

        [VdiDisplayName(18, "Bereitschaftswärmeverlust", "kWh/d", indexed: false)]
        [Category("Satzdaten")]
        public double? Bereitschaftswärmeverlust { get; set; }

        [VdiDisplayName(19, "Elektr. Leistungsaufnahme Speicherladepumpe", "W", indexed: false)]
        [Category("Satzdaten")]
        [Description("bei 100% Belastung")]
        public double? ElektrLeistungsaufnahmeSpeicherladepumpe { get; set; }

        /// <summary>
        /// Yes/no flags here use int? instead of bool, so null leaves a flag unset and integers
        /// other than 0 and 1 pass without a check; the same holds for both Zirkulationspumpe flags
        /// below.
        /// </summary>
        [VdiDisplayName(20, "Speicherladepumpe geregelt", indexed: false)]
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? SpeicherladepumpeGeregelt { get; set; }

        [VdiDisplayName(21, "Elektrische Leistungsaufnahme Zirkulationspumpe", "W", indexed: false)]
        [Category("Satzdaten")]
        public double? ElektrischeLeistungsaufnahmeZirkulationspumpe { get; set; }

        [VdiDisplayName(22, "Zirkulationspumpe eingebaut", indexed: false)]
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? ZirkulationspumpeEingebaut { get; set; }

        [VdiDisplayName(23, "Zirkulationspumpe geregelt", indexed: false)]
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? ZirkulationspumpeGeregelt { get; set; }

        /// <summary>
        /// Only this code separates the three tank kinds that share the class, so for example 2
        /// marks a Pufferspeicher; no other member reads or checks it.
        /// </summary>
        [VdiDisplayName(24, "Speichertyp", indexed: false)]
        [Category("Satzdaten")]
        [Description("1 = Solarspeicher; 2 = Pufferspeicher; 3 = Kombispeicher")]
        public int? Speichertyp { get; set; }

    }
    #endregion VDI Record Speicher
}
