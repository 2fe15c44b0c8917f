/*
 * Sets the CSV column order for manufacturer records written with CsvHelper, and writes LastChange
 * as day, month, year, hours and minutes with no seconds.
 */
using CsvHelper.Configuration;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Persistence.Services
{
    internal class ManufacturerDataMap : ClassMap<ManufacturerData>
    {
        public ManufacturerDataMap()
        {
            Map(m => m.ManufacturerId);
            Map(m => m.AssortmentId);
            Map(m => m.IghId);
            Map(m => m.Name);
            Map(m => m.LastChange).TypeConverterOption.Format("dd.MM.yyyy HH:mm");
            Map(m => m.Telephone);
            Map(m => m.Fax);
            Map(m => m.EMail);
            Map(m => m.Address);
            Map(m => m.Country);
            Map(m => m.Website);
            Map(m => m.BaufragenId);
            Map(m => m.BaufragenIconColor);
            Map(m => m.LogoFilename);
        }
    }
}
