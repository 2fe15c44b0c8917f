/*
 * Base for the per-view behaviours. It carries the trade item, the shared layer settings
 * controller and the document view model, and it offers empty activation hooks for subclasses to
 * override. The document is always reached through the view model.
 */
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.ViewModels;
using Bricscad.ApplicationServices;

namespace Talrovel.Dpni.BricsCad.Controllers.Perspektives
{
    public abstract class PerspektiveBehaviour
    {
        protected readonly IDpniTradeItem DpniTradeItem;

        protected readonly LayerSettingsController LayerSettingsController;

        public DocumentViewModel DocumentViewModel { get; }

        public PerspectiveType PerspectiveType { get; }

        /// <summary>
        /// Read through the view model on each access, so it follows whatever document the view
        /// model currently holds.
        /// </summary>
        protected Document PerspektiveDocument => DocumentViewModel.BricsCadDocument;

        protected PerspektiveBehaviour(DocumentViewModel documentViewModel, IDpniTradeItem dpniTradeItem,
            LayerSettingsController layerSettingsController, PerspectiveType perspectiveType)
        {
            DocumentViewModel = documentViewModel;
            PerspectiveType = perspectiveType;
            DpniTradeItem = dpniTradeItem;
            LayerSettingsController = layerSettingsController;
        }

        /// <summary>
        /// Only a stored flag, set through Perspektive and the controller; the base class itself
        /// never reads it.
        /// </summary>
        public bool DisableSelectionEvents { get; set; }

        public virtual void OnActivate(Perspektive previousPerspective, Perspektive currentPerspective) { }

        public virtual void OnDeactivate() { }

        /// <summary>
        /// Queues the ESC character for execution on the command line of this behaviour's document.
        /// </summary>
        protected void SendEscapeToCommandLine() => PerspektiveDocument.SendStringToExecute("\x1b", false, false, false);
    }
}
