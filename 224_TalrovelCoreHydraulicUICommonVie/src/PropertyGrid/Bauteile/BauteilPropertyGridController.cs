/*
 * Turns a set of pipe-network components into property-editor view models and forwards edits made
 * in them to the handler given at construction. Each CreateViewModels call replaces the single
 * active PropertyGridRefreshController and unsubscribes from the previous one. Only edits raised
 * by the current controller reach the handler, translated back to the edited components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile
{
    public class BauteilPropertyGridController : IDisposable
    {
        /// <summary>
        /// May be null, in which case forwarded edits are dropped by the null-conditional invoke.
        /// </summary>
        private readonly Action<object, BauteilePropertyGridEditedEventArgs> _bauteilPropertyChangedHandler;

        private PropertyGridRefreshController _activeRefreshController;

        public BauteilPropertyGridController(Action<object, BauteilePropertyGridEditedEventArgs> bauteilPropertyChangedHandler)
        {
            _bauteilPropertyChangedHandler = bauteilPropertyChangedHandler;
        }

        public IEnumerable<BasisPropertyEditorViewModel> CreateViewModels(IEnumerable<IRohrnetzBauteil> bauteile, 
            IEditorViewModelDependencies bauteileDependencies)
        {
            // Drops the subscription to the previous batch first, so even an early null return
            // leaves no old controller forwarding edits.
            TryDisposeActiveReferenceController();
            var bauteilArray = bauteile?.ToArray();
            // Null or empty input, or missing dependencies, yields null rather than an empty
            // sequence.
            if (bauteilArray is null || !bauteilArray.Any() || bauteileDependencies is null)
            {
                return null;
            }

            // Only EigenschaftenDependencies can carry a refresh controller; for other dependency
            // types none is created, the field stays null from the reset above, and edits are not
            // forwarded.
            if (bauteileDependencies is EigenschaftenDependencies eigenschaftenDependencies)
            {
                _activeRefreshController = new PropertyGridRefreshController(bauteilArray);
                eigenschaftenDependencies.RefreshController = _activeRefreshController;
            }

            // Components with no matching editor produce null and are filtered out; ToArray makes
            // the refresh controller and the caller share the same view model instances.
            var viewModels = bauteilArray
                .Select(bauteil => PropertyGridViewModelFactory.TryCreateEditorViewModel(bauteil, bauteileDependencies))
                .Where(vm => vm != null).ToArray();
            if (_activeRefreshController != null)
            {
                _activeRefreshController.ViewModels = viewModels;
                _activeRefreshController.PropertyGridEdited += OnPropertyGridEdited;
            }
            
            return viewModels;
        }

        private void OnPropertyGridEdited(object sender, PropertyGridEditedEventArgs args)
        {
            // Identity check so that only the controller created by the latest CreateViewModels
            // call triggers the handler.
            if (ReferenceEquals(_activeRefreshController, sender))
            {
                // Every edited view model must be a BasisBauteilPropertyEditorViewModel, or Cast
                // throws; the Model of each one is the component passed on.
                _bauteilPropertyChangedHandler?.Invoke(this, new BauteilePropertyGridEditedEventArgs(args.PropertyName,
                    args.EditedViewModels.Cast<BasisBauteilPropertyEditorViewModel>().Select(vm => vm.Model), args.RefreshAllPropertyGrids));
            }
            else
            {
                TryDisposeActiveReferenceController();
            }
        }

        private void TryDisposeActiveReferenceController()
        {
            if (_activeRefreshController != null)
            {
                _activeRefreshController.PropertyGridEdited -= OnPropertyGridEdited;
                _activeRefreshController = null;
            }
        }

        public void Dispose()
        {
            TryDisposeActiveReferenceController();
        }
    }
}
