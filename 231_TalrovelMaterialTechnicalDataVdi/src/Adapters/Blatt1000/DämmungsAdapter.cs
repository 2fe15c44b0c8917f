/*
 * Adapts VDI 3805 Blatt 1000 insulation base data to the product interface. It fixes the category
 * to heat insulation and reports no geometric connections. The product name is used for both name
 * and description. The insulation kind is not read from the record itself but from the index of
 * its grandparent record.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt1000;
using Talrovel.VDI3805.Blatt1000.Records;
using Talrovel.VDI3805.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt1000
{
    public class DämmungsAdapter : ProduktAdapter<DaemmungsGrunddaten>
    {
        public DämmungsAdapter(DatanormLink datanormLink, DaemmungsGrunddaten bauteildaten) : base(datanormLink, bauteildaten)
        {
        }

        /// <summary>
        /// Beschreibung returns the same product name, so name and description never differ for
        /// insulation.
        /// </summary>
        public override string Produktname => Bauteildaten.Produktname;

        public override string Beschreibung => Bauteildaten.Produktname;

        public override ProductCategory ProductCategory => ProductCategory.HeatInsulation;

        /// <summary>
        /// Insulation has no pipe connection points, so callers get an empty sequence rather than
        /// null.
        /// </summary>
        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            return Enumerable.Empty<IGeometrieAnschlussDaten>();
        }

        protected DaemmungsArt DämmungsArt => GetDämmungsArt(Bauteildaten);

        /// <summary>
        /// The grandparent record must be a Vdi3805RecordIndexed, otherwise the cast throws
        /// InvalidCastException. Casting the index number to DaemmungsArt does not check that the
        /// number is a defined member.
        /// </summary>
        public static DaemmungsArt GetDämmungsArt(Bauteildaten bauteildaten)
        {
            var vdi3805RecordIndexed = (Vdi3805RecordIndexed)bauteildaten.ParentRecord.ParentRecord;
            return (DaemmungsArt)vdi3805RecordIndexed.Index.Value;
        }
    }
}
