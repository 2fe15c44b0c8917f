/*
 * Extends the pressure-maintaining device adapter with the range of heat-generator power that a
 * station covers. The Druckhaltestationen sub-record is located on first access and cached. Both
 * power limits are read from it in kW and can also be returned as plain numbers.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.DruckhalteEinrichtungen;
using Talrovel.VDI3805.Blatt43.Records;
using Talrovel.VDI3805.Records;
using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt43
{
    public class DruckhalteStationAdapter:DruckhalteEinrichtungAdapter, IDruckhalteStation
    {
        private Druckhaltestationen _druckhaltestation;

        public DruckhalteStationAdapter(DatanormLink datanormLink, Produktelementdaten bauteildaten) : base(datanormLink, bauteildaten)
        {
        }

        /// <summary>
        /// Single() throws when the record has no Druckhaltestationen sub-record or has more than
        /// one, and a failed lookup leaves the field null, so the next read searches again.
        /// </summary>
        public Druckhaltestationen Druckhaltestation => _druckhaltestation ?? (_druckhaltestation = Bauteildaten.SubRecords.OfType<Druckhaltestationen>().Single());
        
        /// <summary>
        /// .Value throws when the field is empty, because no null fallback is used here, unlike the
        /// limits in the base class.
        /// </summary>
        public Leistung MinimalAbzusicherndeWärmeerzeugerLeistung=> Leistung.FromKW(Druckhaltestation.MinimalAbzusicherndeWärmeerzeuger.Value);

        public Leistung MaximalAbzusicherndeWärmeerzeugerLeistung => Leistung.FromKW(Druckhaltestation.MaximalAbzusicherndeWärmeerzeuger.Value);
        /// <summary>
        /// The plain kW number is read back through the Leistung value built above.
        /// </summary>
        public double MinimalAbzusicherndeWärmeerzeugerLeistungInkW => MinimalAbzusicherndeWärmeerzeugerLeistung.InKW;

        public double MaximalAbzusicherndeWärmeerzeugerLeistungInkW => MaximalAbzusicherndeWärmeerzeugerLeistung.InKW;
    }
}
