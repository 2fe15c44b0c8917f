/*
 * Chooses and builds a product adapter for an insulation product by looking up its insulation kind
 * in a static table of constructor delegates. CreateAdapter gets the kind from DämmungsAdapter,
 * takes the matching delegate and calls it with the catalogue link and the base data.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.VDI3805.Blatt1000;
using Talrovel.VDI3805.Blatt1000.Records;
using Talrovel.VDIErweiterungen.Model;
using System;
using System.Collections.Generic;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt1000
{
    public class DämmungsAdapterFactory : AdapterFactory<DaemmungsGrunddaten, BlattErweiterungsDaten>
    {
        public override ProduktAdapter<DaemmungsGrunddaten> CreateAdapter(DatanormLink datanormLink, DaemmungsGrunddaten bauteilGrunddaten, BlattErweiterungsDaten erweiterungsDaten)
        {
            // The kind comes from the base data alone, so the same base data always selects the
            // same adapter.
            var daemmungsArt = DämmungsAdapter.GetDämmungsArt(bauteilGrunddaten);

            // The dictionary indexer throws KeyNotFoundException for any kind that is not one of
            // the three keys below, and there is no fallback adapter.
            Func<DatanormLink, DaemmungsGrunddaten, ProduktAdapter<DaemmungsGrunddaten>> adapterÜberladung = DämmungsConstructors[daemmungsArt];

            ProduktAdapter<DaemmungsGrunddaten> produktAdapter = adapterÜberladung(datanormLink, bauteilGrunddaten);

            return produktAdapter;
        }

        /// <summary>
        /// The table is built once per type and shared by every factory instance, but each delegate
        /// creates a new adapter on every call, so no adapter is shared between products.
        /// </summary>
        private static readonly Dictionary<DaemmungsArt, Func<DatanormLink, DaemmungsGrunddaten, ProduktAdapter<DaemmungsGrunddaten>>> 
            DämmungsConstructors =
            new Dictionary<DaemmungsArt, Func<DatanormLink, DaemmungsGrunddaten, ProduktAdapter<DaemmungsGrunddaten>>>()
            {
                { DaemmungsArt.WickelDaemmung, (DatanormLink datanormLink, DaemmungsGrunddaten bauteilDaten) =>
                    {
                        return new RohrDämmungsAdapter(datanormLink, bauteilDaten);
                    }
                },
                {
                    DaemmungsArt.SchlauchDaemmung,
                        (DatanormLink datanormLink, DaemmungsGrunddaten bauteilDaten) =>
                        {
                            return new RohrDämmungsAdapter(datanormLink, bauteilDaten);
                        }
                },
                {
                    DaemmungsArt.BrandSchutzManschette,
                        (DatanormLink datanormLink, DaemmungsGrunddaten bauteilDaten) =>
                        {
                            // Only fire-protection collars get this adapter type.
                            return new BrandschutzManschettenAdapter(datanormLink, bauteilDaten);
                        }
                }
            };
    }
}
