/*
 * Chooses the product adapter for a device's element data by reading the type index held two
 * record levels above it. The Datanorm link and element data go unchanged to the chosen adapter.
 */
using Talrovel.Material.TechnicalData;
using Talrovel.VDI3805.Blatt43.Records;
using Talrovel.VDI3805.Records;
using Talrovel.VDIErweiterungen.Model;
using System;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt43
{
    public class DruckhalteEinrichtungAdapterFactory : AdapterFactory<Produktelementdaten, BlattErweiterungsDaten>
    {

        public override ProduktAdapter<Produktelementdaten> CreateAdapter(Talrovel.Common.Domaintypes.DatanormLink datanormLink, Produktelementdaten bauteilGrunddaten, BlattErweiterungsDaten erweiterungsDaten)
        {
            // The element data must be Bauteildaten whose grandparent record is indexed, or the
            // casts throw before any adapter is chosen.
            switch (((Vdi3805RecordIndexed)((Talrovel.VDI3805.Blatt01.Bauteildaten)bauteilGrunddaten).ParentRecord.ParentRecord).Index.Value)
            {
                case 1:
                    return new MembranAusdehnungsGefäßAdapter(datanormLink, bauteilGrunddaten);
                case 3:
                    return new DruckhalteStationAdapter(datanormLink, bauteilGrunddaten);
                case 200:
                    return new VakuumtankAdapter(datanormLink, bauteilGrunddaten);
                // Index values with no case, such as 2, throw here rather than returning null.
                default:
                    throw new InvalidOperationException($"Unzulässige Geräteart nach Blatt 43, Tabelle 1.");
            }
        }
    }
}
