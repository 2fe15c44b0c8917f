/*
 * Reads and writes each manufacturer's commodity groups as commoditygroups.json in a subdirectory
 * of the data path named after the manufacturer id. Serialization is left to
 * CommodityGroupJsonPersistence. A manufacturer without that file yields an empty array rather
 * than an error.
 */
namespace Talrovel.Material.Articles.Persistence.Repositories
{
    using System;
    using System.IO;
    using Contract.Repositories;

    public class CommodityGroupRepository : ICommodityGroupRepository
    {
        private readonly string _dataPath;

        public CommodityGroupRepository(string dataPath)
        {
            _dataPath = dataPath ?? throw new ArgumentNullException(nameof(dataPath));
        }

        private string GetManufacturerPath(string manufacturerId)
        {
            return Path.Combine(_dataPath, manufacturerId);
        }

        private string GetFilename(string manufacturerId)
        {
            return Path.Combine(GetManufacturerPath(manufacturerId), "commoditygroups.json");
        }

        public Contract.IMainCommodityGroup[] GetCommodityGroups(string manufacturerId)
        {
            return ReadCommodityGroups(GetFilename(manufacturerId));
        }

        private Contract.IMainCommodityGroup[] ReadCommodityGroups(string path)
        {
            // Existence is the only check made here before reading.
            if (!File.Exists(path))
            {
                return new Contract.IMainCommodityGroup[0];
            }
            return CommodityGroupJsonPersistence.ReadCommodityGroups(path);
        }

        public void UpdateCommodityGroups(string manufacturer, Contract.IMainCommodityGroup[] mainCommodityGroups)
        {
            // Writes to the same path GetCommodityGroups reads, so the next read returns what was
            // written. The manufacturer directory is not created here.
            CommodityGroupJsonPersistence.WriteCommodityGroups(GetFilename(manufacturer), mainCommodityGroups);
        }
    }
}
