/*
 * Quick fix that opens the drinking-water options dialog for two exception types. It chooses the
 * panel to preselect from the exact runtime type of the exception. The constructors pass either a
 * dialog callback or a dialog factory on to the base class, which shows the dialog with
 * TargetPanel.
 */
using System;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.QuickFixes
{
    /// <summary>
    /// Each attribute registers this quick fix for one exception type, so both exceptions offer it.
    /// </summary>
    [ApplyQuickfixTo(typeof(InvalidNennweitenBerechnungsOptionenException))]
    [ApplyQuickfixTo(typeof(ThermBoxAuslegungsException), false)]

    public class TrinkwasserShowOptionenQuickfix : ShowOptionsDialogQuickfix
    {
        public TrinkwasserShowOptionenQuickfix(Action<OptionsDialogPanel> showOptionsDialog) : base(showOptionsDialog)
        {
        }

        /// <summary>
        /// Unity uses the factory constructor when resolving.
        /// </summary>
        [InjectionConstructor]
        public TrinkwasserShowOptionenQuickfix(Func<IOptionenEditorDialog> optionenEditorDialogFactory) : base(optionenEditorDialogFactory)
        {
        }

        public override void SetTargetFromObject(object exception)
        {
            // The types are compared exactly, so a subclass of either exception matches neither
            // branch and TargetPanel keeps its earlier value.
            if (exception.GetType() == typeof(InvalidNennweitenBerechnungsOptionenException))
            {
                // Another version's NennweitenOptionen: the nominal-diameter options are on the flow-velocity panel.
                TargetPanel = OptionsDialogPanel.TrinkwasserFließgeschwindigkeitsOptionenPanel;
            }
            else if (exception.GetType() == typeof(ThermBoxAuslegungsException))
            {
                // Another version's TwAuslegungsParameter panel, which this version's dialog has not: it opens without preselection.
                TargetPanel = OptionsDialogPanel.Undefined;
            }
        }
    }
}
