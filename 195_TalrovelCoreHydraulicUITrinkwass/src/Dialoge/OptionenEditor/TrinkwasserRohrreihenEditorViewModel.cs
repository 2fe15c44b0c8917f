/*
 * Drinking water variant of the pipe series editor. It forwards the same six dependencies to the
 * base editor unchanged and turns on the special columns and the Gebogen column. It also adds two
 * same-type maps to the AutoMapper setup. These maps let AutoMapper copy
 * AusgeblendetesRohrViewModel and VerlegeArtViewModel instances onto instances of the same type,
 * on top of the maps the base configuration registers.
 */
using AutoMapper;

using Talrovel.Common.Services.Contracts.Persistence;

using Talrovel.Core.Hydraulic.Services.RohrFolgen;


using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.Rohrreihen;

using Talrovel.Core.Material.Contracts;

using Talrovel.Core.Products;

using System;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor
{
    public class TrinkwasserRohrreihenEditorViewModel : RohrreihenEditorViewModel, ITrinkwasserOptionenPanelViewModel
    {
        public override bool SindSpezielleSpaltenVisible
        {
            get
            {
                // Fixed to true, independent of any state, so the special columns always show in
                // this variant.
                return true;
            }
        }

        protected override void CreateMapperConfiguration(IMapperConfigurationExpression cfg)
        {
            // The base maps are registered first, and the two drinking water maps are added to
            // that same configuration.
            base.CreateMapperConfiguration(cfg);
            cfg.CreateMap<AusgeblendetesRohrViewModel, AusgeblendetesRohrViewModel>();
            cfg.CreateMap<VerlegeArtViewModel, VerlegeArtViewModel>();
        }

        public override bool IsColumnGebogenVisible
        {
            get
            {
                return true;
            }
        }

        public TrinkwasserRohrreihenEditorViewModel(IDocumentDataRepository serviceRuleRepository, OptionenViewModel optionen, 
            IProductData productData, Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
            DefaultHydraulicOptionen defaultHydraulicOptionen, IMaterialRepository materialRepository)
            : base(serviceRuleRepository, optionen, productData, rohrfolgeProviderFactory, defaultHydraulicOptionen, materialRepository)
        {
        }
    }
}
