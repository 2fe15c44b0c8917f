using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Teilstrecken
{
    /// <summary>
    ///     Controller für das TeilstreckenPropertyGrid, das Teilstrecken anzeigt. Diese Klasse fungiert als Brücke zwischen
    ///     dem Ui-Element PropertyGridControl und den TeilstreckenEditorViewModels. Das Fungieren als Brücke ist erforderlich,
    ///     limitiert sich allerdings nur auf das Benutzen von Hook-Methoden. Die Klasse TeilstreckenPropertyGridController
    ///     informiert das Ui-Element bei einer Änderung der Teilstrecken, wodurch alle Properties der Teilstrecken neu
    ///     gelesen werden.
    /// </summary>
    public class TeilstreckenPropertyGridController : IDisposable
    {
        /// <summary>
        ///     Der übergebene Handler für das veränderte Property einer Teilstrecke.
        /// </summary>
        private readonly Action<object, TeilstreckenPropertyGridEditedEventArgs> _teilstreckenPropertyChangedHandler;

        /// <summary>
        ///     Der aktuell gebundene Referenz-Controller. Über das stellt der TeilstreckenPropertyGridController den
        ///     PropertyGrid-Refresh sicher.
        /// </summary>
        private PropertyGridRefreshController _activeRefreshController;

        /// <summary>
        ///     Dieser Konstruktor erstellt eine neue Instanz der TeilstreckenPropertyGridController-Klasse.
        /// </summary>
        /// <param name="teilstreckenPropertyChangedHandler">Die feuernde Methode beim Ändern der Teilstrecken.</param>
        public TeilstreckenPropertyGridController(Action<object, TeilstreckenPropertyGridEditedEventArgs> teilstreckenPropertyChangedHandler)
        {
            _teilstreckenPropertyChangedHandler = teilstreckenPropertyChangedHandler;
        }

        /// <summary>
        ///     Erstellt die ViewModels für die gelieferten Teilstrecken.
        /// </summary>
        /// <param name="teilstrecken">Alle Teilstrecken, die angezeigt werden sollen.</param>
        /// <param name="teilstreckenDependencies">Die Dependencies, die zur Erstellung der ViewModels notwendig sind.</param>
        /// <returns>Liste aller viewModels für die gelieferten Teilstrecken.</returns>
        public IEnumerable<BasisPropertyEditorViewModel> CreateViewModels(IEnumerable<Hydraulic.Teilstrecken.Teilstrecke> teilstrecken,
            IEditorViewModelDependencies teilstreckenDependencies)
        {
            // The previous refresh controller is detached first, so edits from grids built earlier
            // no longer reach the handler, even when this call returns null.
            TryDisposeActiveReferenceController();

            var teilstreckenArray = teilstrecken?.ToArray();

            // Null or empty input, or missing dependencies, yields null rather than an empty
            // sequence; callers must handle null.
            if (teilstreckenArray == null || !teilstreckenArray.Any() || teilstreckenDependencies == null) return null;

            // A refresh controller is created only for EigenschaftenDependencies; with other
            // dependency types no edits are forwarded at all.
            var dependencies = teilstreckenDependencies as EigenschaftenDependencies;
            if (dependencies != null)
            {
                _activeRefreshController = new PropertyGridRefreshController(teilstreckenArray);
                // The dependencies must carry the refresh controller before the factory runs,
                // since the view models are created with these dependencies.
                dependencies.RefreshController = _activeRefreshController;
            }

            // ToArray fixes the view models once, so the refresh controller and the caller hold
            // the same instances.
            var viewModels = teilstreckenArray
                .Select(teilstrecke => PropertyGridViewModelFactory.TryCreateEditorViewModel(teilstrecke, teilstreckenDependencies))
                .ToArray();

            if (_activeRefreshController != null)
            {
                // The view models exist only after the factory has run, so they are assigned here
                // and not when the controller is created.
                _activeRefreshController.ViewModels = viewModels;
                _activeRefreshController.PropertyGridEdited += OnPropertyGridEdited;
            }

            return viewModels;
        }
        
        /// <summary>
        ///     Wird ausgelöst, wenn sich das Property einer Teilstrecke ändert.
        /// </summary>
        /// <param name="sender">Ereignisauslöser.</param>
        /// <param name="args">Argumente des Handlers.</param>
        private void OnPropertyGridEdited(object sender, PropertyGridEditedEventArgs args)
        {
            // Only the controller created by the latest CreateViewModels call forwards edits; an
            // event from any other sender detaches the current controller instead of being passed
            // on.
            if (_activeRefreshController == sender)
            {
                _teilstreckenPropertyChangedHandler?.Invoke(
                    this,
                    new TeilstreckenPropertyGridEditedEventArgs(args.PropertyName, args.EditedViewModels.Cast<TeilstreckeEditorViewModel>().Select(vm => vm.Teilstrecke), args.RefreshAllPropertyGrids));
            }
            else
            {
                TryDisposeActiveReferenceController();
            }
        }

        /// <summary>
        ///     Löst den Referenz-Controller und sein abonniertes Event vom ViewModel.
        /// </summary>
        private void TryDisposeActiveReferenceController()
        {
            if (_activeRefreshController != null)
            {
                // The handler is unsubscribed so a replaced controller does not keep this instance
                // alive or call it again.
                _activeRefreshController.PropertyGridEdited -= OnPropertyGridEdited;
                _activeRefreshController = null;
            }
        }
        
        /// <inheritdoc />
        /// <summary>
        ///     Disponiert das Subscriben von viewmodel event.
        /// </summary>
        public void Dispose()
        {
            TryDisposeActiveReferenceController();
        }
    }
}
