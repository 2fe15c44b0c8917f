/*
 * Lets the user draw a pipe trace, a set of parallel lines, as one multiline. The trace is laid
 * out on pipe-network layers, and its elevation comes from a chosen level. ExecuteInternal first
 * rejects rotated coordinate systems. It then runs GetUserInput, which shows the layout dialog and
 * records which target layers are frozen. Those layers are thawed while InsertMultiline collects
 * points and are frozen again afterwards. During drawing, InsertMultiline calls SetElevation back
 * for the Z value. That value reads CurHöhenlageInMeter, which the Options getter and the
 * TrasseViewModel property handler keep up to date. GetUserInput must run before
 * SwitchFrozenTrassenLayers, because only GetUserInput fills the frozen-layer list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services.Trace;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    internal class CreateTraceFunction : DrawingFunction
    {
        /// <summary>
        /// GetUserInput checks this trade and refuses to continue unless it is a pipe-network
        /// trade.
        /// </summary>
        protected readonly GewerkId GewerkId;

        protected readonly IUserDataRepository UserDataRepository;

        /// <summary>
        /// Filled only by GetUserInput and read by both SwitchFrozenTrassenLayers calls, so it
        /// holds the layers that were frozen when the dialog closed.
        /// </summary>
        private List<ICadLayer> _frozenCadLayersList;

        /// <summary>
        /// Level height in metres, before any drawing scale is applied. It is written by the
        /// Options getter and by the Level change handler.
        /// </summary>
        protected double CurHöhenlageInMeter;

        protected Levels Levels;

        protected TrasseViewModel TrasseViewModel;

        public CreateTraceFunction(ICadEditor cadEditor, GewerkId gewerkId, IUserDataRepository userDataRepository, Levels levels)
            : base(cadEditor)
        {
            GewerkId = gewerkId;
            UserDataRepository = userDataRepository;
            Levels = levels;
        }

        /// <summary>
        /// Creates the view model once, from the stored TrassenOptionen, and subscribes to its
        /// changes. On every get it re-reads the current level height.
        /// </summary>
        public override object Options
        {
            get
            {
                if (TrasseViewModel == null)
                {
                    var trassenOptionen = UserDataRepository.LoadObject<TrassenOptionen>();
                    // The boolean tells the view model whether the drawing is a schema drawing.
                    TrasseViewModel = new TrasseViewModel(Levels, Drawing.DrawingInfo.DrawingType == DrawingType.schema, trassenOptionen);
                    TrasseViewModel.PropertyChanged += TrasseViewModel_PropertyChanged;
                }
                CurHöhenlageInMeter = TrasseViewModel.Level.Height.InMeter;
                return TrasseViewModel;
            }
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            // Any UCS other than the identity matrix ends the command with Cancel before any
            // dialog opens.
            if (CadEditor.GetUcs() != Teigha.Geometry.Matrix3d.Identity)
            {
                System.Windows.MessageBox.Show("Trasse funktioniert momentan nur mit nicht gedrehten Koordinatensystemen", "Info", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return DrawingFunctionReturnValue.Cancel;
            }

            var viewModel = GetUserInput();
            if (viewModel == null)
            {
                return DrawingFunctionReturnValue.Cancel;
            }
            // The active layer is captured here and reassigned after the multiline input, so the
            // layer active beforehand is active again afterwards.
            var oldActive = Drawing.Layers.ActiveLayer;

            SwitchFrozenTrassenLayers(false);

            // SetElevation is passed as a delegate rather than as a value, so a level changed
            // during input affects the Z of later points.
            CadEditor.UserActions.InsertMultiline("Startpunkt (Trasse)?", "Nächster Punkt (Trasse)?", viewModel.TrassenLayout, SetElevation);

            Drawing.Layers.ActiveLayer = oldActive;
            SwitchFrozenTrassenLayers(true);
            // Persists the trace options, including the level, only on the success path.
            UserDataRepository.SaveObject(TrasseViewModel.TrassenOptionen);
            return DrawingFunctionReturnValue.Success;
        }

        /// <summary>
        /// Schema drawings always get 0. Otherwise the metre height is multiplied by the drawing
        /// scale: for example, a level of 2.5 m at scale 100 gives 250.
        /// </summary>
        public double SetElevation()
        {
            if (CadEditor.Drawing.DrawingInfo.DrawingType == DrawingType.schema)
            {
                return 0;
            }
            return CurHöhenlageInMeter * Drawing.DrawingInfo.DrawingScale;
        }

        protected TrassenLayoutEditorViewModel GetUserInput()
        {
            // Throws InvalidUserOperationException, which ends the command before the dialog is
            // built.
            if (!GewerkLayerManager.Instance.IstRohrnetzGewerk(GewerkId))
            {
                throw new InvalidUserOperationException("Dieser Befehl steht nur in einem Rohrnetz Gewerk zur Verfügung.");
            }

            var viewModel = new TrassenLayoutEditorViewModel();
            var availableCadLayers = LogicalLayers.Instance.GetRohrnetzLayers();

            viewModel.AvailableLayers = LogicalLayers.Instance.GetRohrnetzLayers();
            viewModel.TrassenLayout = UserDataRepository.LoadObject<TrassenLayout>();

            // Falls die Trasse leer ist, einen Eintrag rein setzen
            if (!viewModel.TrassenLayout.Any())
            {
                // With no stored entries, the layout is seeded with one item: offset 0.2 on the
                // first pipe-network layer.
                viewModel.TrassenLayout.Add(0.2,availableCadLayers.First().CadLayerID);
            }

            var dialog = new TrassenLayoutEditorDialog(viewModel);
            // A null dialog result is treated the same as a cancelled one.
            if (!(dialog.ShowDialog() ?? false))
            {
                return null;
            }

            // The layout is saved before MirrorItems is called on it.
            UserDataRepository.SaveObject(dialog.ViewModel.TrassenLayout);

            dialog.ViewModel.TrassenLayout.MirrorItems();
            // The frozen-layer list is built from the layout after mirroring. A notice naming
            // these layers is shown only when the list is not empty.
            _frozenCadLayersList = GetFrozenTrassenLayers(viewModel);
            if (_frozenCadLayersList.Any())
            {
                var info = new Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox();
                info.Show($"Die folgenden Layer werden während des Trasse Zeichnens temporär aktiviert: {string.Join(", ", _frozenCadLayersList.Select(l => l.LayerId))}",
                    null, TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Information, TalrovelMessageBoxResult.OK, null);
            }
            return viewModel;
        }

        /// <summary>
        /// Only a change of the Level property updates the stored height. Any other property change
        /// is ignored.
        /// </summary>
        protected void TrasseViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(TrasseViewModel.Level))
            {
                CurHöhenlageInMeter = TrasseViewModel.Level.Height.InMeter;
            }
        }

        /// <summary>
        /// Looks up every layout item's layer in the drawing by its ID and keeps those that are
        /// currently frozen. The same layer may appear once per item that uses it.
        /// </summary>
        protected List<ICadLayer> GetFrozenTrassenLayers(TrassenLayoutEditorViewModel trassenLayoutEditorViewModel)
        {
            return trassenLayoutEditorViewModel.TrassenLayout
                .Select(item => Drawing.Layers[item.LayerID])
                .Where(cadLayer => cadLayer.IsFrozen)
                .ToList();
        }

        /// <summary>
        /// Applies the same frozen state to every recorded layer. Passing false thaws them and
        /// passing true freezes them again.
        /// </summary>
        protected void SwitchFrozenTrassenLayers(bool isFrozen)
        {
            foreach (var layer in _frozenCadLayersList)
            {
                layer.IsFrozen = isFrozen;
            }
        }
    }
}
