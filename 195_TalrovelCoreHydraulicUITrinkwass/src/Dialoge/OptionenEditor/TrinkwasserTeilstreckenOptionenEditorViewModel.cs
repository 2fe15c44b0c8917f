/*
 * Drinking water variant of the Teilstrecken options editor. The constructor forwards all eight
 * dependencies to the base class unchanged. The only behavior it adds is switching on the
 * DämmschichtDickeInProzent column and the Wärmeleitfähigkeit column. Implementing
 * ITrinkwasserOptionenPanelViewModel marks it as a drinking water options panel.
 */
using Talrovel.Common.Services.Contracts.Persistence;

using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;

using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

using Talrovel.Core.Products;

using System;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor
{
    public class TrinkwasserTeilstreckenOptionenEditorViewModel : TeilstreckenOptionenEditorViewModel, ITrinkwasserOptionenPanelViewModel
    {
        public TrinkwasserTeilstreckenOptionenEditorViewModel(IDocumentDataRepository objectRepository,
            DefaultHydraulicOptionen defaultHydraulicOptionen,
            Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
            IAktiveRohrfolgenRepository aktiveRohrfolgenRepository,
            IProductData productData,
            ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper,
            IGewerk optionenGewerk,
            Func<IGewerkspezifischerTeilstreckenOptionenEinstellungsDialog> einstellungsDialogFactory)
            : base(objectRepository, defaultHydraulicOptionen, rohrfolgeProviderFactory, aktiveRohrfolgenRepository, productData,
                teilstreckenTypToBauteilIdMapper, optionenGewerk, einstellungsDialogFactory)
        {
        }

        public override bool IsColumnDämmschichtDickeInProzentVisible
        {
            get
            {
                // Fixed to true regardless of state, so this column is always visible in the
                // drinking water editor.
                return true;
            }
        }

        public override bool IsColumnWärmeleitfähigkeitVisible
        {
            get
            {
                // Also fixed to true, independent of any other setting.
                return true;
            }
        }
    }
}
