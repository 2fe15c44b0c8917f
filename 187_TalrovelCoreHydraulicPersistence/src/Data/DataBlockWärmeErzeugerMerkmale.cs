/*
 * Stores the feature block of a heat generator. Output power, flow and return temperatures, zeta
 * and KV values, content volume, controller maximum and safety temperature limit are kept as
 * nullable doubles. Three further strings identify the chosen catalogue part and commercial part.
 * Every property forwards to the DataBlock base class's GetValue and SetValue, keyed by its own
 * name through nameof. The constructor registers the eleven keys as string literals, so each
 * literal must equal its property name and each registered type must match the accessor's type
 * argument.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The numbers 1 and 0 match the _1_0 suffix of the class name, and the string gives the block
    /// name "WärmeErzeugerMerkmale".
    /// </summary>
    [DataBlockDefinition(1, 0, "WärmeErzeugerMerkmale")]
    public class DataBlockWärmeErzeugerMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Die Abgabe-Leistung in W.
        /// </summary>
        public double? AbgabeLeistung
        {
            // nameof(AbgabeLeistung) becomes "AbgabeLeistung" at compile time, so this key follows
            // a property rename, while the literal in the constructor does not. Rename both
            // together.
            get { return this.GetValue<double?>(nameof(AbgabeLeistung)); }
            set { this.SetValue(nameof(AbgabeLeistung), value); }
        }

        /// <summary>
        /// Die Vorlauf-Temperatur vom Wärme-Erzeuger.
        /// </summary>
        public double? FestgelegteVorlaufTemperatur
        {
            // The Festgelegte prefix is part of the stored key "FestgelegteVorlaufTemperatur",
            // which the constructor repeats word for word.
            get { return this.GetValue<double?>(nameof(FestgelegteVorlaufTemperatur)); }
            set { this.SetValue(nameof(FestgelegteVorlaufTemperatur), value); }
        }

        /// <summary>
        /// Die Rücklauf-Temperatur vom Wärme-Erzeuger.
        /// </summary>
        public double? FestgelegteRücklaufTemperatur
        {
            get { return this.GetValue<double?>(nameof(FestgelegteRücklaufTemperatur)); }
            set { this.SetValue(nameof(FestgelegteRücklaufTemperatur), value); }
        }

        /// <summary>
        /// Der getreamte Zeta-Wert.
        /// </summary>
        public double? ZetaWert
        {
            // ZetaWert and KvWert are stored under separate keys. Neither is computed from the
            // other here, and each setter writes only its own key.
            get { return this.GetValue<double?>(nameof(ZetaWert)); }
            set { this.SetValue(nameof(ZetaWert), value); }
        }

        /// <summary>
        /// Der KV-Wert.
        /// </summary>
        public double? KvWert
        {
            get { return this.GetValue<double?>(nameof(KvWert)); }
            set { this.SetValue(nameof(KvWert), value); }
        }

        /// <summary>
        /// Der Inhalt in Liter.
        /// </summary>
        public double? FestgelegterInhalt
        {
            get { return this.GetValue<double?>(nameof(FestgelegterInhalt)); }
            set { this.SetValue(nameof(FestgelegterInhalt), value); }
        }

        /// <summary>
        /// Link auf Datanorm Datensatz des ausgewählten kaufmännischen Bauteils.
        /// </summary>
        public string FestgelegterDatanormLink
        {
            // The link, the Produktfolge id and the Bauteil id below are set independently;
            // nothing in this class checks that they refer to the same part.
            get { return this.GetValue<string>(nameof(FestgelegterDatanormLink)); }
            set { this.SetValue(nameof(FestgelegterDatanormLink), value); }
        }

        /// <summary>
        /// Die Produktfolge Id des ausgewählten Katalogteiles.
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get { return this.GetValue<string>(nameof(FestgelegteProduktfolgeId)); }
            set { this.SetValue(nameof(FestgelegteProduktfolgeId), value); }
        }

        /// <summary>
        /// Die Bauteil ID des festgelegten kaufmännischen Bauteils.
        /// </summary>
        public string FestgelegteBauteilId
        {
            get { return this.GetValue<string>(nameof(FestgelegteBauteilId)); }
            set { this.SetValue(nameof(FestgelegteBauteilId), value); }
        }

        /// <summary>
        /// Das festgelegte Maximum des Temperaturreglers.
        /// </summary>
        public double? FestgelegtesMaximumTemperaturregler
        {
            get { return this.GetValue<double?>(nameof(FestgelegtesMaximumTemperaturregler)); }
            set { this.SetValue(nameof(FestgelegtesMaximumTemperaturregler), value); }
        }

        /// <summary>
        /// Die festgelegte Sicherheits-Temperaturbegrenzung.
        /// </summary>
        public double? FestgelegteSicherheitsTemperaturBegrenzung
        {
            get { return this.GetValue<double?>(nameof(FestgelegteSicherheitsTemperaturBegrenzung)); }
            set { this.SetValue(nameof(FestgelegteSicherheitsTemperaturBegrenzung), value); }
        }

        /// <summary>
        /// Versioning Funktion.
        /// </summary>
        public DataBlockWärmeErzeugerMerkmale_1_0()
        {
            // Registrations follow the order of the properties above, and each typeof mirrors the
            // accessor's type argument, for example double? for AbgabeLeistung.
            AddPropertyDefinition("AbgabeLeistung", typeof(double?));
            AddPropertyDefinition("FestgelegteVorlaufTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("ZetaWert", typeof(double?));
            AddPropertyDefinition("KvWert", typeof(double?));
            AddPropertyDefinition("FestgelegterInhalt", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            // The last two registrations pair with the two temperature-limit properties, and both
            // use double? like the other temperatures.
            AddPropertyDefinition("FestgelegtesMaximumTemperaturregler", typeof(double?));
            AddPropertyDefinition("FestgelegteSicherheitsTemperaturBegrenzung", typeof(double?));
        }
    }
}
