/*
 * Draws a trace as a multiline and then connects components to the new pipes. The Options getter
 * lazily builds the trace view model from stored user options and records the level height.
 * ExecuteInternal rejects rotated coordinate systems and gets the view model. It calls
 * SwitchFrozenTrassenLayers with false while the user picks points, then restores the active layer
 * and passes the inserted lines to ConnectComponents. Connection uses options loaded by the
 * Options getter, so Options must be read before ExecuteInternal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services.Trace;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    internal class CreateMagicTraceFunction : CreateTraceFunction
    {
        private readonly ConnectComponentsService _connectComponentsService;
        /// <summary>
        /// Set only when the Options getter builds the view model; ConnectComponents reads
        /// MaxDistanceInCm from it.
        /// </summary>
        private BauteilAnbindungsOptionen _bauteilAnbindungsOptionen;

        public CreateMagicTraceFunction(ICadEditor cadEditor, GewerkId gewerkId, IUserDataRepository userDataRepository, Levels levels, LogicalLayer layer, IMessageCollection messageCollection)
            : base(cadEditor, gewerkId, userDataRepository, levels)
        {
            _connectComponentsService = new ConnectComponentsService(cadEditor.Drawing, gewerkId, layer, messageCollection);
        }

        public override object Options
        {
            get
            {
                // The view model and the component-connection options are loaded from user data
                // once and reused on later reads.
                if (TrasseViewModel == null)
                {
                    var traceOptions = UserDataRepository.LoadObject<TrassenOptionen>();
                    _bauteilAnbindungsOptionen = UserDataRepository.LoadObject<BauteilAnbindungsOptionen>();

                    TrasseViewModel = new TrasseViewModel(Levels, Drawing.DrawingInfo.DrawingType == DrawingType.ModelSpace, traceOptions, _bauteilAnbindungsOptionen);
                    TrasseViewModel.PropertyChanged += TrasseViewModel_PropertyChanged;
                }

                // Refreshed on every read, so the current height follows the level selected in the
                // view model.
                CurHöhenlageInMeter = TrasseViewModel.Level.Height.InMeter;
                return TrasseViewModel;
            }
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            // Any UCS other than the identity matrix, such as a rotated one, ends with an
            // information box and Cancel.
            if (CadEditor.GetUcs() != Matrix3d.Identity)
            {
                MessageBox.Show("Trasse funktioniert momentan nur mit nicht gedrehten Koordinatensystemen", "Info", MessageBoxButton.OK, MessageBoxImage.Information);
                return DrawingFunctionReturnValue.Cancel;
            }

            var viewModel = GetUserInput();
            if (viewModel == null)
                return DrawingFunctionReturnValue.Cancel;

            // The active layer is saved before insertion and restored afterwards.
            // SwitchFrozenTrassenLayers is called with false before picking points and with true
            // afterwards.
            var layer = Drawing.Layers.ActiveLayer;
            SwitchFrozenTrassenLayers(false);

            var cadLines = CadEditor.UserActions.InsertMultiline("Startpunkt (Trasse)?", "Nächster Punkt (Trasse)?", viewModel.TrassenLayout, SetElevation);

            Drawing.Layers.ActiveLayer = layer;
            SwitchFrozenTrassenLayers(true);

            // The handles of the inserted lines are passed as strings.
            ConnectComponents(cadLines.Select(c => c.Handle.ToString()));
            return DrawingFunctionReturnValue.Success;
        }

        private void ConnectComponents(IEnumerable<string> cadLineLayers)
        {
            var entityRepository = Drawing.GetEntityRepository();
            // Of the inserted lines, only the pipe segment entities are kept.
            var layer = entityRepository.GetEntities(cadLineLayers).OfType<RohrsegmentEntity>().ToArray();

            var layers = LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId).ToArray();
            var gewerkPipeLayerNames = layers.Where(l => l.IsPipeLayer).Select(l => l.CadLayerID).ToHashSet();
            // Only segments whose CAD layer is one of the trade's pipe layers take part in
            // connecting.
            var acceptableLines = layer.Where(e => gewerkPipeLayerNames.Contains(e.GetCadObject().LayerID)).ToArray();

            // Every pipe network entity in the drawing is a candidate, not only those near the new
            // lines.
            var bauteile = entityRepository.GetEntities().OfType<RohrnetzEntity>().ToArray();

            var maximalerAbstandInCm = _bauteilAnbindungsOptionen.MaxDistanceInCm;
            // Converts the stored centimetre limit to metres, for example 50 cm gives 0.5 m.
            var maximalerAbstandInM = maximalerAbstandInCm / 100d;
            _connectComponentsService.VerbindeBauteile(_bauteilAnbindungsOptionen, bauteile.ToArray(), acceptableLines, maximalerAbstandInM, false);
        }
    }
}
