/*
 * Chooses the adapter for a separator product from VDI 3805 sheet 40 data. The index of the
 * product data's grandparent record picks the kind of separator. Only index 1, a grease separator,
 * is supported, and every other index throws.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.Abscheideranlagen;

using Talrovel.VDI3805.Blatt40.Records;
using System;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.VDIErweiterungen.Model.Blatt40;
using Talrovel.VDI3805.Blatt01;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt40;
using Talrovel.VDI3805.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt40
{
    public class AbscheiderAnalgenAdapterFactory : AdapterFactory<Produktelementdaten, Blatt40ErweiterungsDaten>
    {
        public override ProduktAdapter<Produktelementdaten> CreateAdapter(DatanormLink datanormLink, Produktelementdaten bauteilGrunddaten, Blatt40ErweiterungsDaten erweiterungsDaten)
        {
            // Casts the product element data to Bauteildaten and walks two parent records up to
            // the indexed record. An object of a different shape makes the cast throw.
            var index = ((Vdi3805RecordIndexed)((Bauteildaten)bauteilGrunddaten).ParentRecord.ParentRecord).Index.Value;
            // Index 1 gives a grease separator adapter, and any other value, for example 2, ends
            // in the exception below.
            if (index==1)
            {
                return new FettAbscheiderAdapter(datanormLink, bauteilGrunddaten, erweiterungsDaten);

            }
            else
                throw new InvalidOperationException("Unzulässige Abscheideranlage nach Blatt 40, Tabelle 1.");

        }

    }
}
