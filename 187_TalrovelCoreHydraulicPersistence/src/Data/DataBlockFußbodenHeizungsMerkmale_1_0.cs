/*
 * Defines a persisted data block named FußbodenHeizungsMerkmale. It groups numeric measures
 * (InnenDurchmesser, RWert, Länge and the two Teilung counts), text identifiers and location
 * labels, and catalogue strings. It also holds the Festgelegte temperatures with Leistung and
 * FestgelegterInhalt, and the Datanorm, Produktfolge and Bauteil keys. Every property is a thin
 * wrapper over the base GetValue or SetValue under one string key, and the constructor registers
 * each key with the same CLR type its accessor uses. Values pass through without conversion, range
 * checks or cross-field rules in this class.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Binds the class to the block name FußbodenHeizungsMerkmale with the numbers 1 and 0;
    /// DataBlockFußbodenHeizungsMerkmale_2_0 uses the same name string with 2 and 0.
    /// </summary>
    [DataBlockDefinition(1, 0, "FußbodenHeizungsMerkmale")]
    public class DataBlockFußbodenHeizungsMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// The numeric measures are nullable, so null is a storable value distinct from 0.0.
        /// </summary>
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
        /// Both Teilung values are int?, so they hold whole numbers only; a fractional value such
        /// as 12.5 cannot be assigned without an explicit conversion by the caller.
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

        public string HeizflächenDokumentId
        {
            get { return GetValue<string>("HeizflächenDokumentId"); }
            set { SetValue("HeizflächenDokumentId", value); }
        }

        /// <summary>
        /// HeizflächenNummer is a string while HeizflächenIndex below is an int, so the Nummer can
        /// keep text such as the leading zeros in 007 while the Index is a plain integer.
        /// </summary>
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
        /// The only non-nullable entry in this block, so reading it always yields an integer and
        /// never null.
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
        /// The two temperatures are separate entries and nothing here relates them, so a pair such
        /// as 35.0 and 28.0 is stored exactly as assigned.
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
        /// The three Festgelegte link keys are strings that this class neither looks up nor
        /// validates.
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
        /// Registers all twenty-five entries in declaration order, each with the type argument its
        /// accessor passes to GetValue.
        /// </summary>
        public DataBlockFußbodenHeizungsMerkmale_1_0()
        {
            AddPropertyDefinition("InnenDurchmesser", typeof(double?));
            AddPropertyDefinition("RWert", typeof(double?));
            AddPropertyDefinition("Länge", typeof(double?));
            AddPropertyDefinition("TeilungAufenthaltszone", typeof(int?));
            AddPropertyDefinition("TeilungRandzone", typeof(int?));
            AddPropertyDefinition("HeizflächenDokumentId", typeof(string));
            AddPropertyDefinition("HeizflächenNummer", typeof(string));
            AddPropertyDefinition("Raumbezeichnung", typeof(string));
            AddPropertyDefinition("Wohneinheit", typeof(string));
            AddPropertyDefinition("Etage", typeof(string));
            AddPropertyDefinition("RaumNummer", typeof(string));
            // Registered as typeof(int), not int?, to match the non-nullable HeizflächenIndex
            // property.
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
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
