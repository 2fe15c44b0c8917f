/*
 * Declares a data block tagged with DataBlockDefinition under ThermischerErzeugerMerkmale and the
 * numbers 1 and 0, holding twelve values: eight double? and four string. Each accessor calls
 * this.GetValue or this.SetValue with nameof of the property as the key. The constructor registers
 * the same twelve names and types through AddPropertyDefinition, in three groups separated by
 * blank lines.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The attribute's name string, ThermischerErzeugerMerkmale, differs from TeilstreckenMerkmale,
    /// and the pair 1, 0 repeats the class name suffix.
    /// </summary>
    [DataBlockDefinition(1, 0, "ThermischerErzeugerMerkmale")]
    public class DataBlockThermischerErzeugerMerkmale_1_0
        : DataBlock
    {
        public double? AbgabeLeistung
        {
            // nameof(this.AbgabeLeistung) evaluates to the bare identifier "AbgabeLeistung", so
            // the this. prefix leaves the key string unchanged.
            get { return this.GetValue<double?>(nameof(this.AbgabeLeistung)); }
            // this.SetValue dispatches like any ordinary member call, unlike the base.SetValue
            // form, so if SetValue is virtual, an override in a derived class does run here.
            set { this.SetValue(nameof(this.AbgabeLeistung), value); }
        }

        public double? FestgelegteVorlaufTemperatur
        {
            get { return this.GetValue<double?>(nameof(this.FestgelegteVorlaufTemperatur)); }
            set { this.SetValue(nameof(this.FestgelegteVorlaufTemperatur), value); }
        }

        /// <summary>
        /// The key string that nameof produces here includes the character ü.
        /// </summary>
        public double? FestgelegteRücklaufTemperatur
        {
            get { return this.GetValue<double?>(nameof(this.FestgelegteRücklaufTemperatur)); }
            set { this.SetValue(nameof(this.FestgelegteRücklaufTemperatur), value); }
        }

        public double? ZetaWert
        {
            get { return this.GetValue<double?>(nameof(this.ZetaWert)); }
            set { this.SetValue(nameof(this.ZetaWert), value); }
        }

        public double? KvWert
        {
            get { return this.GetValue<double?>(nameof(this.KvWert)); }
            set { this.SetValue(nameof(this.KvWert), value); }
        }

        /// <summary>
        /// FestgelegteFluidId is the first of four string values; FestgelegterDatanormLink,
        /// FestgelegteProduktfolgeId and FestgelegteBauteilId are the others, and all four are
        /// registered as typeof(string).
        /// </summary>
        public string FestgelegteFluidId
        {
            get { return this.GetValue<string>(nameof(this.FestgelegteFluidId)); }
            set { this.SetValue(nameof(this.FestgelegteFluidId), value); }
        }

        public double? FestgelegterInhalt
        {
            get { return this.GetValue<double?>(nameof(this.FestgelegterInhalt)); }
            set { this.SetValue(nameof(this.FestgelegterInhalt), value); }
        }

        public string FestgelegterDatanormLink
        {
            get { return this.GetValue<string>(nameof(this.FestgelegterDatanormLink)); }
            set { this.SetValue(nameof(this.FestgelegterDatanormLink), value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return this.GetValue<string>(nameof(this.FestgelegteProduktfolgeId)); }
            set { this.SetValue(nameof(this.FestgelegteProduktfolgeId), value); }
        }

        public string FestgelegteBauteilId
        {
            get { return this.GetValue<string>(nameof(this.FestgelegteBauteilId)); }
            set { this.SetValue(nameof(this.FestgelegteBauteilId), value); }
        }

        public double? FestgelegtesMaximumTemperaturregler
        {
            get { return this.GetValue<double?>(nameof(this.FestgelegtesMaximumTemperaturregler)); }
            set { this.SetValue(nameof(this.FestgelegtesMaximumTemperaturregler), value); }
        }

        public double? FestgelegteSicherheitsTemperaturBegrenzung
        {
            get { return this.GetValue<double?>(nameof(this.FestgelegteSicherheitsTemperaturBegrenzung)); }
            set { this.SetValue(nameof(this.FestgelegteSicherheitsTemperaturBegrenzung), value); }
        }

        /// <summary>
        /// Registers all twelve names with the types their accessors use; the blank lines only
        /// group the calls and do not change the order, which follows the declarations.
        /// </summary>
        public DataBlockThermischerErzeugerMerkmale_1_0()
        {
            this.AddPropertyDefinition(nameof(this.AbgabeLeistung), typeof(double?));
            this.AddPropertyDefinition(nameof(this.FestgelegteVorlaufTemperatur), typeof(double?));
            this.AddPropertyDefinition(nameof(this.FestgelegteRücklaufTemperatur), typeof(double?));
            this.AddPropertyDefinition(nameof(this.ZetaWert), typeof(double?));
            this.AddPropertyDefinition(nameof(this.KvWert), typeof(double?));

            this.AddPropertyDefinition(nameof(this.FestgelegteFluidId), typeof(string));
            this.AddPropertyDefinition(nameof(this.FestgelegterInhalt), typeof(double?));
            this.AddPropertyDefinition(nameof(this.FestgelegterDatanormLink), typeof(string));
            this.AddPropertyDefinition(nameof(this.FestgelegteProduktfolgeId), typeof(string));
            this.AddPropertyDefinition(nameof(this.FestgelegteBauteilId), typeof(string));

            // The last group registers FestgelegtesMaximumTemperaturregler and
            // FestgelegteSicherheitsTemperaturBegrenzung, both as double?.
            this.AddPropertyDefinition(nameof(this.FestgelegtesMaximumTemperaturregler), typeof(double?));
            this.AddPropertyDefinition(nameof(this.FestgelegteSicherheitsTemperaturBegrenzung), typeof(double?));
        }
    }
}
