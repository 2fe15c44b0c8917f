/*
 * Defines the FußbodenHeizungsMerkmale data block under the numbers 2 and 0. It holds every entry
 * of DataBlockFußbodenHeizungsMerkmale_1_0 with the same keys and types. It adds
 * HeizflächenDokumentName and four bool flags whose names pair them with
 * FestgelegteVorlaufTemperatur, FestgelegteRücklaufTemperatur, Leistung and FestgelegterInhalt.
 * Each property forwards to the base GetValue or SetValue under one string key, and the
 * constructor registers every key with the type its accessor uses. A flag and its paired value are
 * separate entries, so setting one never changes the other in this class.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// In the attribute, only the numbers 2 and 0 set this class apart from
    /// DataBlockFußbodenHeizungsMerkmale_1_0, which carries the identical name string.
    /// </summary>
    [DataBlockDefinition(2, 0, "FußbodenHeizungsMerkmale")]
    public class DataBlockFußbodenHeizungsMerkmale_2_0 : DataBlock
    {
        public double? InnenDurchmesser
        {
            get { return GetValue<double?>("InnenDurchmesser"); }
            set { SetValue("InnenDurchmesser", value); }
        }

        public double? RWert
        {
            get { return GetValue<double?>("RWert"); }
            set { SetValue("RWert", value); }
        }

        public double? Länge
        {
            get { return GetValue<double?>("Länge"); }
            set { SetValue("Länge", value); }
        }

        /// <summary>
        /// int?, as in DataBlockFußbodenHeizungsMerkmale_1_0, so both Teilung values accept whole
        /// numbers only.
        /// </summary>
        public int? TeilungAufenthaltszone
        {
            get { return GetValue<int?>("TeilungAufenthaltszone"); }
            set { SetValue("TeilungAufenthaltszone", value); }
        }

        public int? TeilungRandzone
        {
            get { return GetValue<int?>("TeilungRandzone"); }
            set { SetValue("TeilungRandzone", value); }
        }

        /// <summary>
        /// HeizflächenDokumentId and HeizflächenDokumentName are independent strings; nothing here
        /// derives one from the other.
        /// </summary>
        public string HeizflächenDokumentId
        {
            get { return GetValue<string>("HeizflächenDokumentId"); }
            set { SetValue("HeizflächenDokumentId", value); }
        }

        public string HeizflächenDokumentName
        {
            get { return GetValue<string>("HeizflächenDokumentName"); }
            set { SetValue("HeizflächenDokumentName", value); }
        }

        public string HeizflächenNummer
        {
            get { return GetValue<string>("HeizflächenNummer"); }
            set { SetValue("HeizflächenNummer", value); }
        }

        public string Raumbezeichnung
        {
            get { return GetValue<string>("Raumbezeichnung"); }
            set { SetValue("Raumbezeichnung", value); }
        }

        public string Wohneinheit
        {
            get { return GetValue<string>("Wohneinheit"); }
            set { SetValue("Wohneinheit", value); }
        }

        public string Etage
        {
            get { return GetValue<string>("Etage"); }
            set { SetValue("Etage", value); }
        }

        public string RaumNummer
        {
            get { return GetValue<string>("RaumNummer"); }
            set { SetValue("RaumNummer", value); }
        }

        /// <summary>
        /// A non-nullable int registered as typeof(int); unlike the int? Teilung values, it cannot
        /// hold null.
        /// </summary>
        public int HeizflächenIndex
        {
            get { return GetValue<int>("HeizflächenIndex"); }
            set { SetValue("HeizflächenIndex", value); }
        }

        public string HeizflächenBeschreibung
        {
            get { return GetValue<string>("HeizflächenBeschreibung"); }
            set { SetValue("HeizflächenBeschreibung", value); }
        }

        public string HeizflächenTyp
        {
            get { return GetValue<string>("HeizflächenTyp"); }
            set { SetValue("HeizflächenTyp", value); }
        }

        public string HeizflächenHersteller
        {
            get { return GetValue<string>("HeizflächenHersteller"); }
            set { SetValue("HeizflächenHersteller", value); }
        }

        public string HeizflächenArtikelNummer
        {
            get { return GetValue<string>("HeizflächenArtikelNummer"); }
            set { SetValue("HeizflächenArtikelNummer", value); }
        }

        public string KurzText1
        {
            get { return GetValue<string>("KurzText1"); }
            set { SetValue("KurzText1", value); }
        }

        public string KurzText2
        {
            get { return GetValue<string>("KurzText2"); }
            set { SetValue("KurzText2", value); }
        }

        /// <summary>
        /// A nullable double, so null and 0.0 are distinct storable values; the paired
        /// VorlaufTemperaturIstExternerWert flag is kept in its own entry.
        /// </summary>
        public double? FestgelegteVorlaufTemperatur
        {
            get { return GetValue<double?>("FestgelegteVorlaufTemperatur"); }
            set { SetValue("FestgelegteVorlaufTemperatur", value); }
        }

        public double? FestgelegteRücklaufTemperatur
        {
            get { return GetValue<double?>("FestgelegteRücklaufTemperatur"); }
            set { SetValue("FestgelegteRücklaufTemperatur", value); }
        }

        public double? Leistung
        {
            get { return GetValue<double?>("Leistung"); }
            set { SetValue("Leistung", value); }
        }

        public double? FestgelegterInhalt
        {
            get { return GetValue<double?>("FestgelegterInhalt"); }
            set { SetValue("FestgelegterInhalt", value); }
        }

        /// <summary>
        /// The four IstExternerWert flags are plain bool, so each reads either true or false with
        /// no unset state of its own, unlike the double? values they are named after.
        /// </summary>
        public bool VorlaufTemperaturIstExternerWert
        {
            get { return GetValue<bool>("VorlaufTemperaturIstExternerWert"); }
            set { SetValue("VorlaufTemperaturIstExternerWert", value); }
        }

        public bool RücklaufTemperaturIstExternerWert
        {
            get { return GetValue<bool>("RücklaufTemperaturIstExternerWert"); }
            set { SetValue("RücklaufTemperaturIstExternerWert", value); }
        }

        /// <summary>
        /// For example, a block can hold Leistung = 1250.0 with LeistungIstExternerWert = true, or
        /// Leistung = null with the flag true; this class stores either combination as assigned.
        /// </summary>
        public bool LeistungIstExternerWert
        {
            get { return GetValue<bool>("LeistungIstExternerWert"); }
            set { SetValue("LeistungIstExternerWert", value); }
        }

        public bool InhaltIstExternerWert
        {
            get { return GetValue<bool>("InhaltIstExternerWert"); }
            set { SetValue("InhaltIstExternerWert", value); }
        }

        /// <summary>
        /// Link keys are stored as plain strings, with no lookup or validation in this class.
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// Registers all thirty entries in declaration order, each with the type its accessor
        /// reads, so each bool flag is registered as typeof(bool) and not bool?.
        /// </summary>
        public DataBlockFußbodenHeizungsMerkmale_2_0()
        {
            AddPropertyDefinition("InnenDurchmesser", typeof(double?));
            AddPropertyDefinition("RWert", typeof(double?));
            AddPropertyDefinition("Länge", typeof(double?));
            AddPropertyDefinition("TeilungAufenthaltszone", typeof(int?));
            AddPropertyDefinition("TeilungRandzone", typeof(int?));
            AddPropertyDefinition("HeizflächenDokumentId", typeof(string));
            // Apart from this line and the four flag registrations, the calls match those in the
            // DataBlockFußbodenHeizungsMerkmale_1_0 constructor.
            AddPropertyDefinition("HeizflächenDokumentName", typeof(string));
            AddPropertyDefinition("HeizflächenNummer", typeof(string));
            AddPropertyDefinition("Raumbezeichnung", typeof(string));
            AddPropertyDefinition("Wohneinheit", typeof(string));
            AddPropertyDefinition("Etage", typeof(string));
            AddPropertyDefinition("RaumNummer", typeof(string));
            AddPropertyDefinition("HeizflächenIndex", typeof(int));
            AddPropertyDefinition("HeizflächenBeschreibung", typeof(string));
            AddPropertyDefinition("HeizflächenTyp", typeof(string));
            AddPropertyDefinition("HeizflächenHersteller", typeof(string));
            AddPropertyDefinition("HeizflächenArtikelNummer", typeof(string));
            AddPropertyDefinition("KurzText1", typeof(string));
            AddPropertyDefinition("KurzText2", typeof(string));
            AddPropertyDefinition("FestgelegteVorlaufTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("Leistung", typeof(double?));
            AddPropertyDefinition("FestgelegterInhalt", typeof(double?));
            // The four flags are registered right after the values they are named after and before
            // the link keys.
            AddPropertyDefinition("VorlaufTemperaturIstExternerWert", typeof(bool));
            AddPropertyDefinition("RücklaufTemperaturIstExternerWert", typeof(bool));
            AddPropertyDefinition("LeistungIstExternerWert", typeof(bool));
            AddPropertyDefinition("InhaltIstExternerWert", typeof(bool));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
