/*
 * Presents a catalogue pipe-insulation record as pipe-insulation data. Thickness and thermal
 * conductivity come from the one insulation technical-data subrecord, which is looked up on first
 * use and then cached. The inner diameter comes from the nominal width, and the description comes
 * from the product name.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.Articles;
using Talrovel.Material.TechnicalData.Dämmstoffe;
using Talrovel.VDI3805.Blatt1000;
using Talrovel.VDI3805.Blatt1000.Records;
using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt1000
{
    public class RohrDämmungsAdapter : DämmungsAdapter, IRohrDämmung
    {
        private TechnischeDatenDaemmung _technischeDatenDaemmung;
        /// <summary>
        /// Single throws when the component data holds no insulation subrecord or more than one, so
        /// reading Dicke or Wärmeleitfähigkeit fails unless exactly one is present.
        /// </summary>
        private TechnischeDatenDaemmung TechnischeDatenDaemmung => 
            this._technischeDatenDaemmung ?? (this._technischeDatenDaemmung = this.Bauteildaten.SubRecords.OfType<TechnischeDatenDaemmung>().Single<TechnischeDatenDaemmung>());
        public RohrDämmungsAdapter(DatanormLink datanormLink, DaemmungsGrunddaten daemmungsGrunddaten) : base(datanormLink, daemmungsGrunddaten)
        {
        }

        public Länge Dicke => 
            Länge.FromMilliMeter(this.TechnischeDatenDaemmung.Dicke);

        /// <summary>
        /// Null when no nominal width is recorded; otherwise the nominal width is taken as
        /// millimetres, so 22 gives a 22 mm diameter.
        /// </summary>
        public Durchmesser? Innendurchmesser =>
            this.Bauteildaten.Nennweite.HasValue ? new Durchmesser?(Durchmesser.FromMilliMeter((double)this.Bauteildaten.Nennweite.Value)) : null;

        public Wärmeleitfähigkeit Wärmeleitfähigkeit => 
            Wärmeleitfähigkeit.FromWattProMeterUndKelvin(this.TechnischeDatenDaemmung.Waermeleitfaehigkeit);

        public override string Beschreibung =>  Bauteildaten.Produktname;

        public bool IswickelDämmung => this.DämmungsArt == DaemmungsArt.WickelDaemmung;
    }
}
