/*
 * Builds the fluid-specific persistence mapper by registering data-block maps for valve,
 * regulating-valve and apparatus features and a migration between regulating-valve data-block
 * versions. All setup runs in the constructor in a fixed order, so the mapper is configured as
 * soon as it exists.
 */
using Talrovel.Core.Hydraulic.Fluid.Persistence.Maps;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Migration;

namespace Talrovel.Core.Hydraulic.Fluid.Persistence
{
    public class FluidBauteilMapper : BauteilMapper
    {
        public FluidBauteilMapper()
        {
            CreateFluidTypeConverter();
            CreateFluidBauteilMaps();
            CreateMigrations();
        }

        private void CreateFluidTypeConverter()
        {

        }

        /// <summary>
        /// Each CreateMap result is handed to the matching static map class, which adds the
        /// property list for that data block.
        /// </summary>
        private void CreateFluidBauteilMaps()
        {
            VentilMerkmaleMap.AddPropertyMappings(CreateMap<Fluid.Bauteile.Einbauteile.VentilMerkmale, DataBlockVentilMerkmale_1_0>());
            // Regulating-valve features are mapped to the 2_0 block, which is the target of the
            // migration registered below.
            RegulierVentilMerkmaleMap.AddPropertyMappings(CreateMap<Fluid.Bauteile.Einbauteile.RegulierVentilMerkmale, DataBlockRegulierVentilMerkmale_2_0>());
            ApparatMerkmaleMap.AddPropertyMappings(CreateMap<Fluid.Bauteile.Einbauteile.ApparatMerkmale, DataBlockApparatMerkmale_1_0>());
        }

        private void CreateMigrations()
        {
            // Registers a step from the 1_0 regulating-valve data block to the 2_0 block that the
            // map above targets.
            Migrations.RegisterMigration(
                new DataBlockMigration<DataBlockRegulierVentilMerkmale_1_0, DataBlockRegulierVentilMerkmale_2_0>());
        }
    }
}
