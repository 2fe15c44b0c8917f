using Talrovel.Core.IronPersistence.Data;
using System;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// <para>Zustätzliche Merkmale für einen Fußbodenheizkreis.</para>
    /// </summary>
    [DataBlockDefinition(3, 0, "FußbodenHeizungsMerkmale")]
    public class DataBlockFußbodenHeizungsMerkmale_3_0 : DataBlock
    {
        /// <summary>
        /// <para>Innendurchmesser</para>
        /// </summary>
        public double? InnenDurchmesser
        {
            // This reads the value stored under this property's name. A missing double? comes back
            // as null, not 0.
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>R-Wert</para>
        /// </summary>
        public double? RWert
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Länge des Heizkreises</para>
        /// </summary>
        public double? Länge
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Teilung in der Aufenthaltszone</para>
        /// </summary>
        public int? TeilungAufenthaltszone
        {
            get => GetValue<int?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Teilung in der Randzone</para>
        /// </summary>
        public int? TeilungRandzone
        {
            get => GetValue<int?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Fläche in der Aufenthaltszone</para>
        /// </summary>
        public double? FlächeAufenthaltszone
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Fläche in der Randzone</para>
        /// </summary>
        public double? FlächeRandzone
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        // heizflächenmerkmale

        /// <summary>
        /// <para>Name der Dokumentendatei in der die Heizfläche definiert ist</para>
        /// </summary>
        public string HeizflächenDokumentId
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Name der Heizfläche in der Dokumentendatei, in der die Heizfläche definiert ist</para>
        /// </summary>
        public string HeizflächenDokumentName
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Laufende Nummer der Heizfläche</para>
        /// </summary>
        public string HeizflächenNummer
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Raumbezeichnung an der Heizfläche</para>
        /// </summary>
        public string Raumbezeichnung
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Wohneinheitsbezeichnung an der Heizfläche</para>
        /// </summary>
        public string Wohneinheit
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Etagenbezeichnung an der Heizfläche</para>
        /// </summary>
        public string Etage
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Raumnummer an der Heizfläche</para>
        /// </summary>
        public string RaumNummer
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Index der Heizfläche aus der Heizflächliste</para>
        /// </summary>
        public int HeizflächenIndex
        {
            // This is a non-nullable int, so an index that was never set reads as 0, the same as a
            // real first index.
            get => GetValue<int>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Beschreibung der Heizfläche</para>
        /// </summary>
        public string HeizflächenBeschreibung
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Typenbezeichung der Heizfläche</para>
        /// </summary>
        public string HeizflächenTyp
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Hersteller der Heizfläche</para>
        /// </summary>
        public string HeizflächenHersteller
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Herstellerartikelnummer der Heizfläche</para>
        /// </summary>
        public string HeizflächenArtikelNummer
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Textfeld für Heizflächenkurztext 1, von Talrovel nicht genutzt</para>
        /// </summary>
        public string KurzText1
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Textfeld für Heizflächenkurztext 2, von Talrovel nicht genutzt</para>
        /// </summary>
        public string KurzText2
        {
            get => GetValue<string>();

            set => SetValue(value);
        }
        /// <summary>
        /// <para>Vorlauftemperatur</para>
        /// </summary>
        public double? FestgelegteVorlaufTemperatur
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Rücklauftemperatur</para>
        /// </summary>
        public double? FestgelegteRücklaufTemperatur
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Heizleistung</para>
        /// </summary>
        public double? Leistung
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Wasserinhalt</para>
        /// </summary>
        public double? FestgelegterInhalt
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Gibt an, ob es sich bei der Vorlauftemperatur um einen externen, von den Erzeugern kommenden, von den Erzeugern bestimmten, Wert handelt.</para>
        /// </summary>
        public bool VorlaufTemperaturIstExternerWert
        {
            // This flag only describes where FestgelegteVorlaufTemperatur comes from. It does not
            // hold a temperature.
            get => GetValue<bool>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Gibt an, ob es sich bei der Rücklauftemperatur um einen externen, von den Erzeugern kommenden, von den Erzeugern bestimmten, Wert handelt.</para>
        /// </summary>
        public bool RücklaufTemperaturIstExternerWert
        {
            get => GetValue<bool>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Gibt an, ob es sich bei dem Heizungsleistung um einen externen, von den Erzeugern kommenden, von den Erzeugern bestimmten, Wert handelt.</para>
        /// </summary>
        public bool LeistungIstExternerWert
        {
            get => GetValue<bool>();

            set => SetValue(value);
        }/// <summary>
        /// <para>Gibt an, ob es sich bei dem Wasserinhalt um einen externen, von den Erzeugern kommenden, von den Erzeugern bestimmten, Wert handelt.</para>
        /// </summary>
        public bool InhaltIstExternerWert
        {
            get => GetValue<bool>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Link auf das, die Heizfläche charakterisierende Datanorm-Datensatz.</para>
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Identifikation der Verlegevariante, die zur Deklarierung des Rohrs genutzt wird.</para>
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Identifikation des Rohrs, das berücksichtigt werden soll.</para>
        /// </summary>
        public string FestgelegteBauteilId
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// Every property of this block is registered here with its name and type. The getters and
        /// setters pass no key, so each string must match its property name exactly, umlauts
        /// included, and each type must match the one used in GetValue.
        /// </summary>
        public DataBlockFußbodenHeizungsMerkmale_3_0()
            : base()
        {
            // The first seven entries describe the circuit itself: inner pipe diameter, R-value,
            // circuit length, and the pipe spacing and floor area split into the occupied zone and
            // the edge zone.
            AddPropertyDefinition("InnenDurchmesser", typeof(double?));

            AddPropertyDefinition("RWert", typeof(double?));

            AddPropertyDefinition("Länge", typeof(double?));

            // The spacings are registered as int? and the areas as double?, so a spacing can hold
            // only whole numbers while an area can hold fractions. Changing either type here also
            // means changing the matching property.
            AddPropertyDefinition("TeilungAufenthaltszone", typeof(int?));

            AddPropertyDefinition("TeilungRandzone", typeof(int?));

            AddPropertyDefinition("FlächeAufenthaltszone", typeof(double?));

            AddPropertyDefinition("FlächeRandzone", typeof(double?));

            // heizflächenmerkmale

            AddPropertyDefinition("HeizflächenDokumentId", typeof(string));

            AddPropertyDefinition("HeizflächenDokumentName", typeof(string));

            AddPropertyDefinition("HeizflächenNummer", typeof(string));

            AddPropertyDefinition("Raumbezeichnung", typeof(string));

            AddPropertyDefinition("Wohneinheit", typeof(string));

            AddPropertyDefinition("Etage", typeof(string));

            AddPropertyDefinition("RaumNummer", typeof(string));

            // HeizflächenIndex is the only number in this group that is not nullable. The index
            // and the four flags below always hold a value, while the temperatures, output and
            // water content can be null.
            AddPropertyDefinition("HeizflächenIndex", typeof(int));

            AddPropertyDefinition("HeizflächenBeschreibung", typeof(string));

            AddPropertyDefinition("HeizflächenTyp", typeof(string));

            AddPropertyDefinition("HeizflächenHersteller", typeof(string));

            AddPropertyDefinition("HeizflächenArtikelNummer", typeof(string));

            AddPropertyDefinition("KurzText1", typeof(string));

            AddPropertyDefinition("KurzText2", typeof(string));

            // Each of the four values from here to FestgelegterInhalt is paired with one of the
            // four IstExternerWert flags below, in the same order.
            AddPropertyDefinition("FestgelegteVorlaufTemperatur", typeof(double?));

            AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(double?));

            AddPropertyDefinition("Leistung", typeof(double?));

            AddPropertyDefinition("FestgelegterInhalt", typeof(double?));

            // These flags are plain bool, so they default to false, unlike the nullable values
            // they describe.
            AddPropertyDefinition("VorlaufTemperaturIstExternerWert", typeof(bool));

            AddPropertyDefinition("RücklaufTemperaturIstExternerWert", typeof(bool));

            AddPropertyDefinition("LeistungIstExternerWert", typeof(bool));

            AddPropertyDefinition("InhaltIstExternerWert", typeof(bool));

            // The last three entries identify the product: the Datanorm record, the laying variant
            // and the pipe component. The same three fields appear at the end of the house
            // connection block.
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));

            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));

            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
