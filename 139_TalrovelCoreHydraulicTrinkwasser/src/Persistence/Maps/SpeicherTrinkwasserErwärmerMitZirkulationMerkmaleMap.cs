/*
 * Registers nine property mappings between the circulation variant of the storage water heater
 * model and version 4.0 of its data block. The first seven repeat the plain heater's mappings in
 * the same order, including the renamed temperature. Temperature spread and storage volume follow.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class SpeicherTrinkwasserErwärmerMitZirkulationMerkmaleMap
    {
        /// <summary>
        /// Same mappings as the heater without circulation, plus spread and volume, against version
        /// 4.0 of its block.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<SpeicherTrinkwasserErwärmerMitZirkulationMerkmale, DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0> map)
        {
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMitZirkulationMerkmale.FestgelegterEingangsZetaWert));
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMitZirkulationMerkmale.FestgelegterAusgangsZetaWert));
            // As in the plain heater map, the PWH temperature is given the block name
            // "VorlaufTemperatur". Its nameof reads from the block type, which only requires that
            // member to exist there at compile time.
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.FestgelegtePwhTemperatur), "VorlaufTemperatur");
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMitZirkulationMerkmale.FestgelegteLeistung));
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMitZirkulationMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMitZirkulationMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMitZirkulationMerkmale.FestgelegteBauteilId));
            // Stored as "TemperaturSpreizung", which differs from the model name.
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.FestgelegteTemperaturSpreizung), "TemperaturSpreizung");
            // Unlike the spread, SpeicherVolumen is passed without a second argument, so no
            // separate block name is given.
            map.CreatePropertyMapping(nameof(SpeicherTrinkwasserErwärmerMitZirkulationMerkmale.SpeicherVolumen));
        }
    }
}
