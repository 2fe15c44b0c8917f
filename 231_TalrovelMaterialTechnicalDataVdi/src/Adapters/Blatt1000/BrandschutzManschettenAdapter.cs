/*
 * Presents insulation product data as a fire-protection collar, reusing all of the insulation
 * adapter's behaviour. The only thing it adds is an inner diameter, taken from the product's
 * nominal size.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.Dämmstoffe;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt1000;
using Talrovel.VDI3805.Blatt1000.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt1000
{
    public class BrandschutzManschettenAdapter : DämmungsAdapter, IBrandschutzManschette
    {
        public BrandschutzManschettenAdapter(DatanormLink datanormLink, DaemmungsGrunddaten daemmungsGrunddaten) : base(datanormLink, daemmungsGrunddaten)
        {
        }

        /// <summary>
        /// The nominal-size number is read directly as millimetres, with no conversion from any
        /// nominal-size table.
        /// </summary>
        public Durchmesser InnenDurchmesser => Durchmesser.FromMilliMeter(Bauteildaten.Nennweite.Value);
    }
}
