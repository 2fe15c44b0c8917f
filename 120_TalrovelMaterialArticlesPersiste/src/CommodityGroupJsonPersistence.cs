/*
 * Saves and loads main commodity groups as indented JSON. Writing first copies each interface
 * instance, including its sub groups, into the concrete MainCommodityGroup and CommodityGroup
 * types, so the JSON carries only what those constructors take. Reading deserializes through
 * CommodityGroupJsonConverter.
 */
using System.Linq;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.Articles.Persistence.JsonConverters;
using Newtonsoft.Json;

namespace Talrovel.Material.Articles.Persistence
{
    public static class CommodityGroupJsonPersistence
    {
        public static void WriteCommodityGroups(string filename, IMainCommodityGroup[] mainCommodityGroups)
        {
            // Null properties are left out of this JSON, unlike the article files, which keep
            // them.
            var settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                Formatting = Formatting.Indented
            };
            var convertedMainCommodityGroups = Convert(mainCommodityGroups);
            var serialized = JsonConvert.SerializeObject(convertedMainCommodityGroups, settings);
            TextIo.WriteTextToFile(filename, serialized);
        }

        private static ICommodityGroup[] Convert(System.Collections.Generic.IEnumerable<ICommodityGroup> commodityGroups)
        {
            return commodityGroups.Select(Convert).ToArray();
        }

        private static ICommodityGroup Convert(ICommodityGroup commodityGroup)
        {
            return new CommodityGroup(commodityGroup.Id, commodityGroup.Description, commodityGroup.ArticleIds);
        }

        private static IMainCommodityGroup[] Convert(IMainCommodityGroup[] mainCommodityGroups)
        {
            return mainCommodityGroups.Select(Convert).ToArray();
        }

        private static IMainCommodityGroup Convert(IMainCommodityGroup mainCommodityGroup)
        {
            // Sub groups are copied through the sequence overload, so every level of the written
            // tree is made of the concrete types.
            return new MainCommodityGroup(mainCommodityGroup.Id, mainCommodityGroup.Description, Convert(mainCommodityGroup.SubCommodityGroups));
        }

        public static IMainCommodityGroup[] ReadCommodityGroups(string filename)
        {
            var text = TextIo.ReadFromFile(filename);
            // JSON null yields a null array, which is passed straight to the caller; malformed
            // text throws from the deserializer.
            var mainCommodityGroups = JsonConvert.DeserializeObject<MainCommodityGroup[]>(text, new CommodityGroupJsonConverter());
            return mainCommodityGroups;
        }
    }
}
