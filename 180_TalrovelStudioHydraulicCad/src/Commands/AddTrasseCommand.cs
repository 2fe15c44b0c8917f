/*
 * Registered as "CreateTrace", this command lets the user draw a multiline trace whose layer
 * layout is edited in a dialog. The constructor fills the dialog's view model with the
 * pipe-network layers and with the layout stored under the current trade id, adding one entry if
 * that layout is empty. GetUserInput shows the dialog, saves the layout, mirrors its items and
 * records which of its layers are frozen. ExecuteNonInteractive then unfreezes those layers, runs
 * the multiline insertion, restores the active layer and freezes them again. GetUserInput must run
 * before ExecuteNonInteractive, because _frozenCadLayersList is only filled there.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.MessageBox;
using Talrovel.Studio.Hydraulic.Cad.Dialogs;
using Talrovel.Studio.Hydraulic.Cad.Services;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.SymbolIds;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Entities;
using Talrovel.Studio.Hydraulic.Shared.Layermodel;
using Talrovel.Core.CadApi.Ui;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("CreateTrace")]
    public class AddTrasseCommand : CadEntityCommand
    {
        private readonly IUserDataRepository _userDataRepository;
        /// <summary>
        /// Captured at the start of ExecuteNonInteractive so the layer active before the insertion
        /// can be set back afterwards.
        /// </summary>
        private ICadLayer _activeLayer;
        private readonly TrassenLayoutEditorDialog _dialog;
        private readonly IMessageBox _messageBox;

        /// <summary>
        /// List of frozen Trassen Layers. Calculated exactly one time after OK is pressed on Dialog.
        /// Used to store layers to prevent travelling through layouts each time it is needed.
        /// </summary>
        private List<ICadLayer> _frozenCadLayersList;

        public AddTrasseCommand(IUserDataRepository userDataRepository, TrassenLayoutEditorDialog dialog, IMessageBox messageBox)
        {
            _userDataRepository = userDataRepository;
            _dialog = dialog;
            _messageBox = messageBox;

            dialog.ViewModel.AvailableLayers =
                LogicalLayers.Instance.GetRohrnetzLayers();

            // The trade id string is the key here and in the SaveObject call in GetUserInput, so
            // each trade keeps its own layout.
            dialog.ViewModel.TrassenLayout =
                _userDataRepository.LoadObject<Talrovel.Core.CadApi.TrassenLayout>(GewerkLayerManager.Instance.GetGewerId().ToString());

            if (!dialog.ViewModel.TrassenLayout.Any())
            {
                // An empty layout is given one entry of 0.2 on the first available layer; First
                // throws if GetRohrnetzLayers returns no layers.
                dialog.ViewModel.TrassenLayout.Add(0.2, dialog.ViewModel.AvailableLayers.First().CadLayerID);
            }
        }

        /// <summary>
        /// The command is offered only in a pipe-network trade; GetUserInput repeats the check and
        /// throws a user-facing exception instead.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return GewerkLayerManager.Instance.IstRohrnetzGewerk();
        }

        public override void ExecuteNonInteractive()
        {
            _activeLayer = CadDocument.Drawing.Layers.ActiveLayer;

            // Frozen layout layers are unfrozen for the insertion, then refrozen after the active
            // layer is restored.
            SwitchFrozenTrassenLayers(false);
            CadDocument.UserActions.InsertMultiline("Startpunkt (Trasse)?", "Nächster Punkt (Trasse)?",
                    _dialog.ViewModel.TrassenLayout);
            CadDocument.Layers.ActiveLayer = _activeLayer;
            SwitchFrozenTrassenLayers(true);
        }

        public override bool GetUserInput()
        {
            if (!GewerkLayerManager.Instance.IstRohrnetzGewerk())
            {
                throw new InvalidUserOperationException("Dieser Befehl steht nur in einem Rohrnetz Gewerk zur Verfügung.", false);
            }


            // Any result other than true, including a null result from closing the window, ends
            // the command before the layout is saved.
            if (_dialog.ShowDialog() != true)
            {
                return false;
            }

            _userDataRepository.SaveObject(_dialog.ViewModel.TrassenLayout,
                GewerkLayerManager.Instance.GetGewerId().ToString());

            // MirrorItems is called only after the layout has been handed to SaveObject.
            _dialog.ViewModel.TrassenLayout.MirrorItems();


            _frozenCadLayersList = GetFrozenTrassenLayers();

            // inform user of temporal layer activation
            if (_frozenCadLayersList.Any())
            {
                _messageBox.Show("Die folgenden Layer werden während des Trasse Zeichnens temporär aktiviert: "
                                + string.Join(", ", _frozenCadLayersList.Select(l => l.LayerId)), "Hinweis",
                                StudioMessageBoxButton.OK, StudioMessageBoxImage.Information, StudioMessageBoxResult.OK);
            }


            return true;
        }

        /// <summary>
        /// Looks up the drawing layer for each layout item's LayerID and keeps only the frozen
        /// ones. A layer used by two items appears twice, and the message lists it twice.
        /// </summary>
        private List<ICadLayer> GetFrozenTrassenLayers()
        {
            return _dialog.ViewModel.TrassenLayout
                    .Select(item => CadDocument.Drawing.Layers[item.LayerID])
                    .Where(cadLayer => cadLayer.IsFrozen).ToList();
        }

        /// <summary>
        /// Touches only the layers that were frozen when the dialog was confirmed, so layers that
        /// were unfrozen beforehand stay unfrozen after the refreeze.
        /// </summary>
        private void SwitchFrozenTrassenLayers(bool isFrozen)
        {
            foreach (var cadLayer in _frozenCadLayersList)
            {
                cadLayer.IsFrozen = isFrozen;
            }
        }
    }
}
