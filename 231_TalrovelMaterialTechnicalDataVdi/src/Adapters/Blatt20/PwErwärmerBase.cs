/*
 * Shared base for the sheet 20 heater and cooler adapters. It holds the extension data given at
 * construction and reports the characteristic record's product name as both name and description.
 * It places every article in the storage-tank and instantaneous-heater category and looks up typed
 * subrecords for its subclasses.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Services;
using Talrovel.VDIErweiterungen.Model.Blatt20;
using System.Linq;
using Records = Talrovel.VDI3805.Blatt20.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt20
{
    public abstract class PwErwärmerBase : ProduktAdapter<Records.Kenngrößen>
    {
        protected readonly Blatt20ErweiterungsDaten VorlaufDaten;

        public override string Produktname => Bauteildaten.Produktname;
        public override string Beschreibung => Bauteildaten.Produktname;
        public override ProductCategory ProductCategory => ProductCategory.StorageTanksAndInstantaneousWaterHeater;

        protected PwErwärmerBase(
            DatanormLink datanormLink,
            Records.Kenngrößen kenngrößen,
            Blatt20ErweiterungsDaten vorlaufDaten)
            : base(datanormLink, kenngrößen)
        {
            VorlaufDaten = vorlaufDaten;
        }

        /// <summary>
        /// Filters the subrecords by type. No match gives null, which the callers handle with ?.,
        /// and two matches make SingleOrDefault throw InvalidOperationException.
        /// </summary>
        protected TErwärmerType GetErwärmerTypeDaten<TErwärmerType>() where TErwärmerType : Vdi3805RecordIndexed
        {
            return Bauteildaten.SubRecords
                .OfType<TErwärmerType>().SingleOrDefault();
        }
    }
}
