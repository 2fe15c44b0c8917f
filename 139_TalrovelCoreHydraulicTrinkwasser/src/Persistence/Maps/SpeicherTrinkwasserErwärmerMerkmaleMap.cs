/*
 * Registers seven property mappings between the storage water heater model and version 1.0 of its
 * data block, one call per persisted value. Each call passes the property name as a string, and
 * the one call with a second argument gives a differing name for the block.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class SpeicherTrinkwasserErwärmerMerkmaleMap
    {
        /// <summary>
        /// Maps storage water heater data onto version 1.0 of its block.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<SpeicherTrinkwasserErwärmerMerkmale, DataBlockSpeicherTrinkwasserErwärmerMerkmale_1_0> map)
        {
            // Single-argument calls pass only the property name; no separate block name is given.
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMerkmale.FestgelegterEingangsZetaWert));
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMerkmale.FestgelegterAusgangsZetaWert));
            // The model's PWH temperature is stored under the block name "VorlaufTemperatur".
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMerkmale_1_0.FestgelegtePwhTemperatur), "VorlaufTemperatur");
            // The call above takes its name from the data block type rather than the model. nameof
            // yields only the string "FestgelegtePwhTemperatur", so that choice affects which type
            // is checked at compile time, not the text passed.
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMerkmale.FestgelegteLeistung));
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMerkmale.FestgelegteBauteilId));
        }
    }
}
