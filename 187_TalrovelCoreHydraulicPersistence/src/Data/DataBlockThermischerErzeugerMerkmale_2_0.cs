/*
 * Declares the data block tagged ThermischerErzeugerMerkmale with the numbers 2 and 0, holding
 * sixteen values. These are the twelve of DataBlockThermischerErzeugerMerkmale_1_0, with the same
 * types and order, followed by four plain bool flags. Accessors forward to this.GetValue and
 * this.SetValue keyed by nameof of the property. The constructor registers every name with its
 * type in four groups separated by blank lines, the last of which holds the new flags.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Shares the name string with DataBlockThermischerErzeugerMerkmale_1_0; the first number, 2,
    /// and the _2_0 suffix are what differ.
    /// </summary>
    [DataBlockDefinition(2, 0, "ThermischerErzeugerMerkmale")]
    public class DataBlockThermischerErzeugerMerkmale_2_0
        : DataBlock
    {
        /// <summary>
        /// Stored under the key "AbgabeLeistung"; the accessor key and the constructor's
        /// registration both come from nameof of the same property, so their spelling cannot drift
        /// apart.
        /// </summary>
        public double? AbgabeLeistung
        {
            get { return this.GetValue<double?>(nameof(this.AbgabeLeistung)); }
            set { this.SetValue(nameof(this.AbgabeLeistung), value); }
        }

        public double? FestgelegteVorlaufTemperatur
        {
            get { return this.GetValue<double?>(nameof(this.FestgelegteVorlaufTemperatur)); }
            set { this.SetValue(nameof(this.FestgelegteVorlaufTemperatur), value); }
        }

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
        /// VorlaufTemperaturIstExternerWert is the first of four flags read as plain bool rather
        /// than bool?, so the getter asks GetValue for a non-nullable value and the property cannot
        /// be set to null.
        /// </summary>
        public bool VorlaufTemperaturIstExternerWert
        {
            get { return this.GetValue<bool>(nameof(this.VorlaufTemperaturIstExternerWert)); }
            set { this.SetValue(nameof(this.VorlaufTemperaturIstExternerWert), value); }
        }

        /// <summary>
        /// Like FestgelegteRücklaufTemperatur, this key contains the character ü.
        /// </summary>
        public bool RücklaufTemperaturIstExternerWert
        {
            get { return this.GetValue<bool>(nameof(this.RücklaufTemperaturIstExternerWert)); }
            set { this.SetValue(nameof(this.RücklaufTemperaturIstExternerWert), value); }
        }

        /// <summary>
        /// LeistungIstExternerWert and InhaltIstExternerWert follow the same plain bool pattern as
        /// the two temperature flags above.
        /// </summary>
        public bool LeistungIstExternerWert
        {
            get { return this.GetValue<bool>(nameof(this.LeistungIstExternerWert)); }
            set { this.SetValue(nameof(this.LeistungIstExternerWert), value); }
        }

        public bool InhaltIstExternerWert
        {
            get { return this.GetValue<bool>(nameof(this.InhaltIstExternerWert)); }
            set { this.SetValue(nameof(this.InhaltIstExternerWert), value); }
        }

        /// <summary>
        /// Registers the twelve names shared with DataBlockThermischerErzeugerMerkmale_1_0 in the
        /// same three groups, then adds the four bool flags as a fourth group.
        /// </summary>
        public DataBlockThermischerErzeugerMerkmale_2_0()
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

            this.AddPropertyDefinition(nameof(this.FestgelegtesMaximumTemperaturregler), typeof(double?));
            this.AddPropertyDefinition(nameof(this.FestgelegteSicherheitsTemperaturBegrenzung), typeof(double?));

            // The four flags are registered with typeof(bool), matching the non-nullable type
            // their getters pass to GetValue.
            this.AddPropertyDefinition(nameof(this.VorlaufTemperaturIstExternerWert), typeof(bool));
            this.AddPropertyDefinition(nameof(this.RücklaufTemperaturIstExternerWert), typeof(bool));
            this.AddPropertyDefinition(nameof(this.LeistungIstExternerWert), typeof(bool));
            this.AddPropertyDefinition(nameof(this.InhaltIstExternerWert), typeof(bool));
        }
    }
}
