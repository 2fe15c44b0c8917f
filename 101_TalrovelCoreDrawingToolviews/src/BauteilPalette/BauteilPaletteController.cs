/*
 * Builds one searchable component palette control on first request and keeps its view model's
 * graphic type and layer in step with the current drawing. CreateControl fetches the view model,
 * applies the current drawing state and caches the control. Until CreateControl has run,
 * OnTradeChanged has no effect.
 */
using System.Windows;
using Talrovel.Core.BauteilLibrary.UI.ViewModels;
using Talrovel.Core.BauteilLibrary.UI.Views;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Pipework.Drawing.Ui;

namespace Talrovel.Core.Drawing.Toolviews.BauteilPalette
{
    internal class BauteilPaletteController
    {
        private readonly string _configurationPath;
        /// <summary>
        /// Set on the first CreateControl call; later calls return this same instance and skip the
        /// refresh for their drawingFunctions argument.
        /// </summary>
        private SearchableBauteilPaletteControl _control;

        public BauteilLibraryViewModel BauteilLibraryViewModel { get; set; }

        public BauteilPaletteController(string configurationPath)
        {
            _configurationPath = configurationPath;
        }

        public UIElement CreateControl(IDrawingFunctions drawingFunctions)
        {
            if (_control != null)
                return _control;

            // The view model is fetched here rather than in the constructor, which is why
            // refreshes before the first CreateControl do nothing.
            BauteilLibraryViewModel = BauteilLibraryViewModel.GetInstance(_configurationPath);

            RefreshGraphicTypeAndLayer(drawingFunctions);

            _control = new SearchableBauteilPaletteControl
            {
                DataContext = BauteilLibraryViewModel,
                BauteilLibraryViewModel = BauteilLibraryViewModel,
            };

            return _control;
        }

        public void OnTradeChanged(IDrawingFunctions drawingFunctions)
        {
            RefreshGraphicTypeAndLayer(drawingFunctions);
        }

        private void RefreshGraphicTypeAndLayer(IDrawingFunctions drawingFunctions)
        {
            if (BauteilLibraryViewModel == null)
                return;

            // Without an editor the parent graphic object falls back to "schema"; otherwise it is
            // the drawing type's name, and a missing layer passes a null id.
            var parentGraphicObject = drawingFunctions.Editor is null
                ? "schema"
                : drawingFunctions.Editor.Drawing.DrawingInfo.DrawingType.ToString();

            BauteilLibraryViewModel.SetGraphicTypeAndLayer(parentGraphicObject, drawingFunctions.Layer?.TalrovelID.ToString());
        }
    }
}
