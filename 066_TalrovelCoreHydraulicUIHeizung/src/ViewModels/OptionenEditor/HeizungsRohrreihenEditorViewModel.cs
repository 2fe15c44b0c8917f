/*
 * Heating variant of the pipe-series options panel. It passes every dependency unchanged to the
 * base editor and differs from it in three ways: it shows the special columns, it shows the
 * bent-pipe column, and it registers two extra mappings. Through IHeizungsOptionenPanelViewModel
 * it has the panel type that the heating options editor accepts.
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
using Talrovel.Ui.Wpf.Graphics;
using System;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
  public class HeizungsRohrreihenEditorViewModel : RohrreihenEditorViewModel, IHeizungsOptionenPanelViewModel
  {
    public HeizungsRohrreihenEditorViewModel(IDocumentDataRepository serviceRuleRepository,
      OptionenViewModel optionen, IProductData productData,
      Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
      DefaultHydraulicOptionen defaultHydraulicOptionen,
      IMaterialRepository materialRepository)
      : base(serviceRuleRepository, optionen, productData, rohrfolgeProviderFactory, defaultHydraulicOptionen, materialRepository)
    {
    }

    public override bool SindSpezielleSpaltenVisible => true;

    /// <summary>
    /// The base mappings are registered first, and the two maps from each view model type onto
    /// itself are added after them. This lets AutoMapper map AusgeblendetesRohrViewModel and
    /// VerlegeArtViewModel instances onto instances of the same type.
    /// </summary>
    protected override void CreateMapperConfiguration(IMapperConfigurationExpression cfg)
    {
      base.CreateMapperConfiguration(cfg);
      cfg.CreateMap<AusgeblendetesRohrViewModel, AusgeblendetesRohrViewModel>();
      cfg.CreateMap<VerlegeArtViewModel, VerlegeArtViewModel>();
    }

    #region Overrides of RohrreihenEditorViewModel

    public override bool IsColumnGebogenVisible => true;

    #endregion
  }
}
