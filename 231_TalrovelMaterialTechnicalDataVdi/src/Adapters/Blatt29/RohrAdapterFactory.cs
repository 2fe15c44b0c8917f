/*
 * Builds a product for a pipe article. The TGA number, computed from the product element data and
 * the Datanorm article id, leads to the length-specific pipe record. That record is wrapped in a
 * RohrAdapter, and AutoMapper then copies the adapter into a Rohr. The copy reads the adapter's
 * properties, so a missing required value makes CreateAdapter fail.
 */
using AutoMapper;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt29;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDI3805.Services;
using Talrovel.VDIErweiterungen.Model.Blatt29;
using Microsoft.Extensions.Logging.Abstractions;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29
{
    public class RohrAdapterFactory
    {
        /// <summary>
        /// The mapper configuration is built once per process. Anschlüsse is ignored, so the mapped
        /// Rohr does not take its connections from the adapter.
        /// </summary>
        static RohrAdapterFactory()
        {
            var config =
                new MapperConfiguration(cfg =>
                {
                    cfg.CreateMap<IRohr, Rohr>()
                        .ForMember(s => s.Anschlüsse, m => m.Ignore());
                });
            Mapper = config.CreateMapper();
        }

        private static readonly IMapper Mapper;

        public static IProdukt CreateAdapter(DatanormLink datanormLink, Produktelemetdaten produktelementdaten,
            Blatt29ErweiterungsDaten erweiterungsDaten)
        {
            var bauteildaten = GetLängenbezogeneRohrdaten(datanormLink, produktelementdaten);
            var adapter = new RohrAdapter(datanormLink, bauteildaten, erweiterungsDaten);
            // The returned Rohr is a copy; the adapter is not kept.
            var mapped = Mapper.Map<Rohr>(adapter);
            return mapped;
        }

        public static LängenbezogeneRohrdaten GetLängenbezogeneRohrdaten(DatanormLink datanormLink, Produktelemetdaten bauteildaten)
        {
            var tgaNummer =
                TgaNumberCalculationService.GetTgaNummer<Blatt29TgaNummer>(bauteildaten, datanormLink.ArtikelId);
            return tgaNummer.LängenbezogeneRohrdaten;
        }
    }
}
