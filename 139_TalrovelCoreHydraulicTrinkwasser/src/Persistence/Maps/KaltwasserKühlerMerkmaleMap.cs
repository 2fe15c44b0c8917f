/*
 * Maps the cooler's temperature and Kv settings, its product selection and its KaelteErzeugerId
 * onto the data block. Each field is matched by the model property's name.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class KaltwasserKühlerMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<KaltwasserKühlerMerkmale, DataBlockKaltwassserKühlerMerkmale_2_0> map)
        {
            map.CreatePropertyMapping(nameof(KaltwasserKühlerMerkmale.VorlaufTemperatur));
            map.CreatePropertyMapping(nameof(KaltwasserKühlerMerkmale.TemperaturSpreizung));
            map.CreatePropertyMapping(nameof(KaltwasserKühlerMerkmale.KvWertZirkulation));
            map.CreatePropertyMapping(nameof(KaltwasserKühlerMerkmale.FestgelegterDatanormLink));
           
            map.CreatePropertyMapping(nameof(KaltwasserKühlerMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(KaltwasserKühlerMerkmale.FestgelegteBauteilId));
            // KaelteErzeugerId is the only entry here that the other maps in this document do not
            // share. Like the rest, it relies on the data block having a field of the same name.
            map.CreatePropertyMapping(nameof(KaltwasserKühlerMerkmale.KaelteErzeugerId));
        }
    }
}
