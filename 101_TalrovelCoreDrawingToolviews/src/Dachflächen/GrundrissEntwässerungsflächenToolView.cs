/*
 * Manages the plan-view drainage area controller, which exists only while the selected trade is
 * Gesamtgrundriss on a Lage drawing. Each trade change swaps the controller through SetController,
 * which deactivates the old one and activates the new one or none, and then sends it trade
 * activation. Reset sends trade deactivation before dropping the controller. A control is offered
 * only in the Schema perspective, for the Abwasser Gewerk and a non-negative project state. CAD
 * selection changes and area updates are forwarded to the controller when one exists.
 */
using System;
using System.Windows;
using Talrovel.Api.Upw.Ui;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Calculation.Document;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Drawing.Toolviews.Extensions;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Upw.CadApi.Pipework;

namespace Talrovel.Core.Drawing.Toolviews.Dachflächen
{
    public class GrundrissEntwässerungsflächenToolView : IControlContainer
    {
        private readonly Func<IComponentRepository> _componentRepositoryFactory;
        private Func<PerspectiveType?> _tryGetActivePerspectiveFunc;

        private GrundrissEntwässerungsflächenController _controller;

        private IDpniTradeItem _selectedTrade;
        private IDrawingFunctions _drawingFunctions;

        private GrundrissEntwässerungsflächenController Controller => _controller;

        public bool IsDefaultForPerspective(string perspective)
        {
            return false;
        }

        public ControlId ControlId { get; }

        public GrundrissEntwässerungsflächenToolView(ControlId controlId, Func<IComponentRepository> componentRepositoryFactory)
        {
            _componentRepositoryFactory = componentRepositoryFactory;
            ControlId = controlId;
        }

        public void Reset()
        {
            // This must run while the controller is still set, so a controller receives
            // OnTradeDeactivation before the OnControllerDeactivation that SetController(null)
            // sends.
            OnTradeDeactivation();
            _selectedTrade = null;
            _tryGetActivePerspectiveFunc = null;
            SetController(null);
        }

        public void OnTradeChanged(IDpniTradeItem newTradeItem, IDrawingFunctions drawingFunctions, Func<PerspectiveType?> tryGetActivePerspectiveFunc)
        {
            _selectedTrade = newTradeItem;
            _drawingFunctions = drawingFunctions;
            _tryGetActivePerspectiveFunc = tryGetActivePerspectiveFunc;
            // A fresh controller is built on every qualifying change, even for the same trade. Any
            // missing editor, drawing or drawing info in the null-conditional chain yields no
            // controller.
            SetController((newTradeItem?.Trade == Trade.Gesamtgrundriss && drawingFunctions?.Editor?.Drawing?.DrawingInfo?.DrawingType == DrawingType.Lage)
                ? new GrundrissEntwässerungsflächenController(newTradeItem, drawingFunctions, _componentRepositoryFactory, tryGetActivePerspectiveFunc)
                : null);
            // Runs after SetController, so a new controller gets OnControllerActivation first and
            // then OnTradeActivation. The replaced controller receives only
            // OnControllerDeactivation, not trade deactivation.
            OnTradeActivation();
        }

        private void SetController(GrundrissEntwässerungsflächenController controller)
        {
            // The old controller is deactivated before the field changes; passing the same
            // instance deactivates it and then reactivates it.
            Controller?.OnControllerDeactivation();
            _controller = controller;
            controller?.OnControllerActivation();
        }

        public UIElement GetControl()
        {
            UIElement control = null;
            if (this.IsControlValid())
            {
                // Still null when validation passes but no controller exists, for example for a
                // non-Gesamtgrundriss trade.
                control = Controller?.CreateControl();
            }

            return control;
        }

        public bool IsControlValid()
        {
            var isValid = false;
            if (_selectedTrade != null)
            {
                GewerkId? gewerkId = null;
                try
                {
                    gewerkId = _selectedTrade.Trade.ConvertToGewerkId();
                }
                catch (ArgumentException)
                {
                    // Trade has no matching Gewerk; leave it null so validity is false.
                }
                var perspective = _tryGetActivePerspectiveFunc();
                // A null gewerkId never equals Abwasser, so a trade without a Gewerk makes the
                // control invalid.
                isValid = perspective != null && IsControlValid(perspective.Value, gewerkId, _selectedTrade.Dpni, _drawingFunctions.Editor.Drawing.DrawingInfo);
            }

            return isValid;
        }

        public static bool IsControlValid(PerspectiveType selectedPerspective, GewerkId? aktivesGewerk, IDpni dpni, IDrawingInfo drawingInfo)
        {
            // Wenn unplausible Parameteradaten vorhanden sind das Laden nicht erlauben
            if (drawingInfo == null || !drawingInfo.IsValid || drawingInfo.DrawingType != DrawingType.Lage)
                return false;

            // The project state is compared by its integer value: a state whose value is -1 fails,
            // while 0 or higher passes.
            return (selectedPerspective == PerspectiveType.Schema && aktivesGewerk == GewerkId.Abwasser && (int) dpni.ProjectState >= 0);
        }

        private void OnTradeActivation()
        {
            Controller?.OnTradeActivation();
        }

        private void OnTradeDeactivation()
        {
            Controller?.OnTradeDeactivation();
        }

        /// <summary>
        /// Forwarded only when a controller exists; without one the call does nothing.
        /// </summary>
        public void OnCadSelectionChanged()
        {
            Controller?.OnCadSelectionChanged();
        }

        public void UpdateAvailableEntwässerungsflächen()
        {
            Controller?.UpdateAvailableEntwässerungsflächen();
        }
    }
}
