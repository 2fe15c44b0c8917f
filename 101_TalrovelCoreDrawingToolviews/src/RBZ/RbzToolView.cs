/*
 * Tool view of room-based drawing: the room-book selection control handed in by the host above the
 * rooms of the building model loaded from the selected room book. It is offered only in the Draw
 * perspective of a valid floor plan, and only when the host allows room-based drawing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Drawing.Toolviews.Extensions;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.Contracts;

namespace Talrovel.Core.Drawing.Toolviews.RBZ
{
    public class RbzToolView : IControlContainer
    {
        private readonly bool _isRbzAllowed;
        private readonly Control _raumbuchSelectionControl;
        private readonly ListBox _roomList = new ListBox();
        private DockPanel _control;

        private IDpniTradeItem _selectedTrade;
        private IDrawingFunctions _drawingFunctions;
        private Func<PerspectiveType?> _tryGetActivePerspectiveFunc;
        private RbzGebäudeModell _gebäudeModell;

        public RbzToolView(ControlId controlId, bool isRbzAllowed, Control raumbuchSelectionControl)
        {
            ControlId = controlId;
            _isRbzAllowed = isRbzAllowed;
            _raumbuchSelectionControl = raumbuchSelectionControl;
        }

        public ControlId ControlId { get; }

        public bool IsDefaultForPerspective(string perspective)
        {
            return false;
        }

        /// <summary>
        /// Forgets the trade; the loaded building model stays, it belongs to the room book.
        /// </summary>
        public void Reset()
        {
            _selectedTrade = null;
            _drawingFunctions = null;
            _tryGetActivePerspectiveFunc = null;
        }

        public void OnTradeChanged(IDpniTradeItem newTradeItem, IDrawingFunctions drawingFunctions, Func<PerspectiveType?> tryGetActivePerspectiveFunc)
        {
            _selectedTrade = newTradeItem;
            _drawingFunctions = drawingFunctions;
            _tryGetActivePerspectiveFunc = tryGetActivePerspectiveFunc;
            UpdateAvailableRooms();
        }

        public UIElement GetControl()
        {
            if (!IsControlValid())
                return null;

            if (_control == null)
            {
                _control = new DockPanel();
                if (_raumbuchSelectionControl != null)
                {
                    DockPanel.SetDock(_raumbuchSelectionControl, Dock.Top);
                    _control.Children.Add(_raumbuchSelectionControl);
                }
                _control.Children.Add(_roomList);
            }

            UpdateAvailableRooms();
            return _control;
        }

        public bool IsControlValid()
        {
            if (!_isRbzAllowed || _selectedTrade == null || _tryGetActivePerspectiveFunc == null)
                return false;

            var perspective = _tryGetActivePerspectiveFunc();
            return perspective != null && IsControlValid(perspective.Value, _selectedTrade.Trade.ConvertToGewerkId(), _selectedTrade.Dpni,
                                                         _drawingFunctions?.Editor?.Drawing?.DrawingInfo);
        }

        /// <summary>
        /// Rooms are drawn into a valid floor plan in the Draw perspective of a trade.
        /// </summary>
        public static bool IsControlValid(PerspectiveType selectedPerspective, GewerkId? aktivesGewerk, IDpni dpni, IDrawingInfo drawingInfo)
        {
            if (drawingInfo == null || !drawingInfo.IsValid || drawingInfo.DrawingType != DrawingType.plan)
                return false;

            return selectedPerspective == PerspectiveType.Draw && aktivesGewerk != null && dpni != null;
        }

        /// <summary>
        /// Called by the room-book selection control with the model of the selected room book, or
        /// null when none is selected.
        /// </summary>
        public void UpdateRbzGebäudeModell(RbzGebäudeModell gebäudeModell)
        {
            _gebäudeModell = gebäudeModell;
            UpdateAvailableRooms();
        }

        /// <summary>
        /// Lists each room of the building model under its building and storey.
        /// </summary>
        public void UpdateAvailableRooms()
        {
            _roomList.ItemsSource = _gebäudeModell?.Gebäude
                                                   .SelectMany(g => g.Geschosse.SelectMany(s => s.Räume.Select(r => $"{g} / {s.Name}: {r}")))
                                                   .ToArray();
        }

        public void OnCadSelectionChanged()
        {
            UpdateAvailableRooms();
        }
    }
}
