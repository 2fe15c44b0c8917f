/*
 * Quickfix that opens the options dialog for option, pipe-series and product errors, with a target
 * panel picked from the exception type. Execute goes through the injected dialog factory when
 * there is one and otherwise through the given delegate, and each public constructor sets exactly
 * one of the two. The entry sorts with SortId 99 and has DeletesMessage set to false.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Exceptions;
using Talrovel.Core.Hydraulic.Persistence.Exceptions;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using System;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes
{
    [ApplyQuickfixTo(typeof(InvalidRohrfolgeException))]
    [ApplyQuickfixTo(typeof(InvalidAuslegungsOptionenException))]
    [ApplyQuickfixTo(typeof(InvalidProduktOptionenException))]
    [ApplyQuickfixTo(typeof(UngültigesBauteilProduktException), false)]
    [ApplyQuickfixTo(typeof(UngültigeRegenspendeException), false)]
    public class ShowOptionsDialogQuickfix : QuickFix
    {
        /// <summary>
        /// Set only by the injection constructor. When it is null, Execute takes the delegate path
        /// instead.
        /// </summary>
        private readonly Func<IOptionenEditorDialog> _optionenEditorDialogFactory;
        private readonly Action<OptionsDialogPanel> _showOptionsDialog;

        public ShowOptionsDialogQuickfix(Action<OptionsDialogPanel> showOptionsDialog)
            : this()
        {
            _showOptionsDialog = showOptionsDialog;
        }

        [InjectionConstructor]
        public ShowOptionsDialogQuickfix(Func<IOptionenEditorDialog> optionenEditorDialogFactory)
            : this()
        {
            _optionenEditorDialogFactory = optionenEditorDialogFactory;
        }

        private ShowOptionsDialogQuickfix()
            : base("Optionen...", "Optionen-Dialog anzeigen", null)
        {
            SortId = 99;
            DeletesMessage = false;
        }

        /// <summary>
        /// The protected setter lets subclasses choose the panel; in this class only
        /// SetTargetFromObject sets it.
        /// </summary>
        public OptionsDialogPanel TargetPanel { get; protected set; }

        public override void Execute(object parameter)
        {
            // Without a factory, the delegate receives TargetPanel. Otherwise the factory is
            // called anew on each execution and its dialog opens on that panel. Unlike the display
            // quickfixes, this one does not call base.Execute.
            if (_optionenEditorDialogFactory == null)
            {
                _showOptionsDialog(TargetPanel);
                return;
            }
            _optionenEditorDialogFactory().ShowDialog(TargetPanel);
        }

        public override void SetTargetFromObject(object exception)
        {
            // The comparison is by exact type, so a subclass of these exceptions does not match.
            // For the other three exception types in the attributes, TargetPanel keeps its
            // previous value.
            if (exception.GetType() == typeof(InvalidRohrfolgeException))
            {
                // Another version's FilterPanel: the pipe series are chosen on the section options panel.
                TargetPanel = OptionsDialogPanel.TeilstreckenOptionenPanel;
            }
            else if (exception.GetType() == typeof(UngültigesBauteilProduktException))
            {
                // Another version's ProductSupportPanel: the manufacturer catalogue options.
                TargetPanel = OptionsDialogPanel.HestellerKatalogOptionenPanel;
            }
        }
    }
}
