/*
 * Exposes the component palette as a tool view container whose control may be shown only in the
 * Draw perspective on a valid drawing. OnTradeChanged stores the trade, drawing functions and
 * perspective lookup. It creates the controller on the first call and otherwise forwards the
 * change to the existing controller. GetControl asks the controller for its cached control only
 * after IsControlValid passes, so the trade itself never decides visibility beyond being non-null.
 * Reset leaves all stored state in place.
 */
using System;
using System.Windows;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui;

namespace Talrovel.Core.Drawing.Toolviews.BauteilPalette
{
    public class BauteilPaletteToolView : IControlContainer
    {
        /// <summary>
        /// Invoked on every validity check, so the perspective is read at that moment rather than
        /// captured when the trade changes.
        /// </summary>
        private Func<PerspectiveType?> _tryGetActivePerspectiveFunc;

        private BauteilPaletteController _controller;

        private IDpniTradeItem _selectedTrade;
        private IDrawingFunctions _drawingFunctions;

        public bool IsDefaultForPerspective(string perspective)
        {
            return false;
        }

        public ControlId ControlId { get; }

        public BauteilPaletteToolView(ControlId controlId)
        {
            ControlId = controlId;
        }

        public void Reset()
        {
        }

        public void OnTradeChanged(IDpniTradeItem newTradeItem, IDrawingFunctions drawingFunctions, Func<PerspectiveType?> tryGetActivePerspectiveFunc, string configurationPath)
        {
            _selectedTrade = newTradeItem;
            _drawingFunctions = drawingFunctions;
            _tryGetActivePerspectiveFunc = tryGetActivePerspectiveFunc;

            // Only the first call's configurationPath is used, because the controller is kept
            // afterwards. The first call does not forward the change, since CreateControl applies
            // the drawing state itself.
            if (_controller == null)
                _controller = new BauteilPaletteController(configurationPath);
            else
                _controller.OnTradeChanged(drawingFunctions);
        }

        public UIElement GetControl()
        {
            UIElement control = null;
            if (this.IsControlValid())
            {
                // Yields null when validation fails or before any trade change has created the
                // controller.
                control = _controller?.CreateControl(_drawingFunctions);
            }

            return control;
        }

        public bool IsControlValid()
        {
            var isValid = false;
            if (_selectedTrade != null && _drawingFunctions != null)
            {
                // A null result, meaning no active perspective, makes the control invalid.
                var perspective = _tryGetActivePerspectiveFunc();
                isValid = perspective != null && IsControlValid(perspective.Value, _drawingFunctions.Editor.Drawing.DrawingInfo);
            }

            return isValid;
        }

        /// <summary>
        /// Unlike the drainage panel, any drawing type and trade is accepted; only a valid drawing
        /// and the Draw perspective (another version's Schema) are required.
        /// </summary>
        public static bool IsControlValid(PerspectiveType selectedPerspective, IDrawingInfo drawingInfo)
        {
            // Wenn unplausible Parameteradaten vorhanden sind das Laden nicht erlauben
            if (drawingInfo == null || !drawingInfo.IsValid)
                return false;

            // Only the perspective and drawing validity are checked; the trade is never inspected
            // here.
            if (selectedPerspective != PerspectiveType.Draw)
                return false;

            return true;
        }
    }
}
