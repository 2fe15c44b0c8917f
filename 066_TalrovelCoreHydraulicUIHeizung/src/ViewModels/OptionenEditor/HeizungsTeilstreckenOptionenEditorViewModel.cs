/*
 * Heating variant of the section options panel. It hands every dependency unchanged to the base
 * editor and only switches on two columns: insulation thickness in percent and thermal
 * conductivity. Through IHeizungsOptionenPanelViewModel it has the panel type that the heating
 * options editor accepts for its heating panels.
 */
using System;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
  public class HeizungsTeilstreckenOptionenEditorViewModel : TeilstreckenOptionenEditorViewModel, IHeizungsOptionenPanelViewModel
  {
    public HeizungsTeilstreckenOptionenEditorViewModel(IDocumentDataRepository objectRepository, 
      DefaultHydraulicOptionen defaultHydraulicOptionen, 
      Func<IRohrfolgeProvider> rohrfolgeProviderFactory, 
      IAktiveRohrfolgenRepository aktiveRohrfolgenRepository, 
      IProductData productData, 
      ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper, 
      IGewerk optionenGewerk,
      Func<IGewerkspezifischerTeilstreckenOptionenEinstellungsDialog> einstellungsDialogFactory)
      : base(objectRepository, defaultHydraulicOptionen, rohrfolgeProviderFactory, aktiveRohrfolgenRepository, productData, teilstreckenTypToBauteilIdMapper, optionenGewerk, einstellungsDialogFactory)
    {
    }

    #region Overrides of TeilstreckenOptionenEditorViewModel

    /// <summary>
    /// Both overrides are constant true, so in this panel these columns are visible whatever the
    /// option values are.
    /// </summary>
    public override bool IsColumnDämmschichtDickeInProzentVisible => true;
    public override bool IsColumnWärmeleitfähigkeitVisible => true;

    #endregion
  }
}
