/*
 * Tool view of the 3D plan of a trade's network. The 3D renderer is no part of this version: the
 * view is a plain list of the calculation document's floor planes, lowest first, refreshed when
 * the planes or the perspective change. It is offered while a trade with a perspective is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Drawing.Toolviews.Plan3d
{
    public class Plan3dToolView : IControlContainer
    {
        private readonly ListBox _planeList = new ListBox();

        private IDpni _dpni;
        private ICalculationDocument _calculationDocument;
        private Func<PerspectiveType?> _tryGetActivePerspectiveFunc;

        public Plan3dToolView(ControlId controlId)
        {
            ControlId = controlId;
        }

        public ControlId ControlId { get; }

        public bool IsDefaultForPerspective(string perspective)
        {
            return false;
        }

        public void Reset()
        {
            if (_calculationDocument != null)
                _calculationDocument.PlanesChanged -= CalculationDocument_PlanesChanged;
            _dpni = null;
            _calculationDocument = null;
            _tryGetActivePerspectiveFunc = null;
            _planeList.ItemsSource = null;
        }

        /// <summary>
        /// The selection object, drawing type and zoom callback serve the 3D renderer, which this
        /// version lacks; the plain view reads only the trade and its document.
        /// </summary>
        public void OnTradeChanged(IDpni dpni, IDpniUi dpniUi, ICalculationDocument calculationDocument,
                                   Func<PerspectiveType?> tryGetActivePerspectiveFunc, Func<DrawingType> getDrawingTypeFunc,
                                   Action<IEnumerable<string>> invokeZoomHandles)
        {
            Reset();
            _dpni = dpni;
            _calculationDocument = calculationDocument;
            _tryGetActivePerspectiveFunc = tryGetActivePerspectiveFunc;
            if (_calculationDocument != null)
                _calculationDocument.PlanesChanged += CalculationDocument_PlanesChanged;
            UpdatePlanes();
        }

        public void OnPerspectiveChanged(PerspectiveType perspectiveType)
        {
            UpdatePlanes();
        }

        public UIElement GetControl()
        {
            if (!IsControlValid())
                return null;

            UpdatePlanes();
            return _planeList;
        }

        public bool IsControlValid()
        {
            return _dpni != null && _calculationDocument != null && _tryGetActivePerspectiveFunc?.Invoke() != null;
        }

        private void CalculationDocument_PlanesChanged(object sender, EventArgs e)
        {
            UpdatePlanes();
        }

        private void UpdatePlanes()
        {
            _planeList.ItemsSource = _calculationDocument?.Planes?
                                                         .OrderBy(p => p.Height)
                                                         .Select(p => $"{p.Name} ({p.Height:0.00} m)")
                                                         .ToArray();
        }
    }
}
