/*
 * Maps view-model types to the WPF controls that render them and registers a shared quick fix. The
 * abstract base constructor calls TemplateSelector.MapTypeToControlUsingSelector for five
 * view-model types. The three Kennlinien view-model types map to KennlinienChartControl under
 * KennlinienTemplateSelector. NennweitenverteilungViewModel maps to NennweitenVerteilungsControl,
 * and KennlinieNichtVerfügbarViewModel maps to KennlinieNichtVerfügbarControl. The static
 * RegisterQuickFixes method is independent of any instance and adds a creator for
 * ShowOptionsDialogQuickfix.
 */
using System;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.Views.Diagramme;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Core.Produktdaten.Ui.Views;

namespace Talrovel.Core.Hydraulic.UI.Common.Views
{
  public abstract class CommonUI
  {
    /// <summary>
    /// The mappings run every time a derived instance is constructed, because each subclass
    /// constructor chains to this one.
    /// </summary>
    protected CommonUI()
    {
      TemplateSelector.MapTypeToControlUsingSelector<KennlinienTemplateSelector, KennlinienChartControl>(typeof(KennlinienViewModel));
      TemplateSelector.MapTypeToControlUsingSelector<KennlinienTemplateSelector, KennlinienChartControl>(typeof(DruckverlustKennlinieFürNennweitenAbhängigenDruckverlustViewModel));
      TemplateSelector.MapTypeToControlUsingSelector<KennlinienTemplateSelector, KennlinienChartControl>(typeof(DruckverlustKennlinieFürNennweitenUnabhängigenDruckverlustViewModel));

      TemplateSelector.MapTypeToControlUsingSelector<NennweitenverteilungTemplateSelector, NennweitenVerteilungsControl>(typeof(NennweitenverteilungViewModel));

      // This placeholder view model goes through the same KennlinienTemplateSelector as the chart
      // view models, so that selector can resolve to either a chart or this control.
      TemplateSelector.MapTypeToControlUsingSelector<KennlinienTemplateSelector, KennlinieNichtVerfügbarControl>(typeof(KennlinieNichtVerfügbarViewModel));

    }

    /// <summary>
    /// Registers the quick fixes that all trades share; the trade's options dialog is opened through
    /// <paramref name="showOptionsDialog"/>.
    /// </summary>
    public static void RegisterQuickFixes(QuickFixRepository quickFixRepository, IComponentSelectionService componentSelectionService,
      Action<OptionsDialogPanel> showOptionsDialog)
    {
      // The lambda captures showOptionsDialog, so every quick fix built by this creator opens the
      // dialog through the callback passed here, and each invocation builds a new instance.
      quickFixRepository.RegisterQuickFixCreator(typeof(ShowOptionsDialogQuickfix), () => new ShowOptionsDialogQuickfix(showOptionsDialog));
    }
  }
}
