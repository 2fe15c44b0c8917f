/*
 * Registered as "SmartTrace", this command draws a route of parallel pipes as a multiline and then
 * connects components to the pipe segments it creates. The constructor loads the saved route
 * layout for the current trade into the dialog, and adds one entry if the layout is empty.
 * OnStartingCommand loads the options for the drawing type. GetUserInput shows the dialog, saves
 * the user data and mirrors the layout. ExecuteNonInteractive asks for the points, collects the
 * pipe segments and calls the connection service.
 */
using System.Linq;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Dialogs;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Hydraulic.Shared.Layermodel;
using Talrovel.Common.Exceptions;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.CadApi;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("SmartTrace")]
    public class SmartTrasseCommand : CadEntityCommand
    {
        private readonly IUserDataRepository _userDataRepository;
        private readonly TrassenLayoutEditorDialog _dialog;
        private readonly IComponentRepository _bauteilRepository;
        private readonly BauteilAnbindungsService _bauteilAnbindungsService;

        public SmartPipeOptions CommandOptions
        {
            // Hides the base property. The "as" cast yields null if the base holds options of
            // another type.
            get { return base.CommandOptions as SmartPipeOptions; }
            set { base.CommandOptions = value; }
        }

        public override bool CanExecute(object parameter)
        {
            return GewerkLayerManager.Instance.IstRohrnetzGewerk();
        }

        public override void ExecuteNonInteractive()
        {
            // The multiline uses the layout edited in the dialog. Its result is turned into
            // entities through the repository, and only RohrsegmentEntity instances are kept.
            var points = CadDocument.UserActions.InsertMultiline("Startpunkt (Trasse)?", "Nächster Punkt (Trasse)?",_dialog.ViewModel.TrassenLayout);

            var rohrsegmente = EntityRepository.GetEntities(points).OfType<RohrsegmentEntity>().ToList();

            // The connection options loaded in OnStartingCommand, including the IsSchema flag,
            // control how components are connected to the new segments.
            _bauteilAnbindungsService.ErstelleAnbindungen(rohrsegmente, CadDocument.Drawing, CommandOptions.AnbindungsOptionen, _bauteilRepository);
        }

        public override bool GetUserInput()
        {
            if (!GewerkLayerManager.Instance.IstRohrnetzGewerk())
            {
                // This repeats the CanExecute check and turns it into an error for the user if the
                // command is reached outside a pipe network trade anyway.
                throw new InvalidUserOperationException("Dieser Befehl steht nur in einem Rohrnetz Gewerk zur Verfügung.");
            }

            var dialogResult = _dialog.ShowDialog();
            // A dialog that is cancelled or closed returns null or false. In either case nothing
            // is saved and the command stops.
            if (dialogResult != true) return false;

            // User data is saved as soon as the dialog is confirmed, before any points are drawn.
            _userDataRepository.SaveRepository();

            _dialog.ViewModel.TrassenLayout.MirrorItems();

            return true;
        }

        public override void OnStartingCommand()
        {
            DrawingType drawingType = ((Talrovel.Studio.CadApi.DocumentHandling.CadDocument)CadDocument).EngineDocument.DrawingInfo.DrawingType;
            // Options are stored under the drawing type's name. IsSchema becomes true only for
            // Schema drawings.
            CommandOptions = _userDataRepository.LoadObject<SmartPipeOptions>(drawingType.ToString());
            CommandOptions.AnbindungsOptionen.IsSchema = drawingType == DrawingType.Schema;
        }

        public SmartTrasseCommand(BauteilAnbindungsService bauteilAnbindungsService, IUserDataRepository userDataRepository, TrassenLayoutEditorDialog dialog, IComponentRepository bauteilRepository)
        {
            _bauteilAnbindungsService = bauteilAnbindungsService;
            _userDataRepository = userDataRepository;
            _dialog = dialog;
            _bauteilRepository = bauteilRepository;

            // Only pipe network layers can be chosen for the route.
            _dialog.ViewModel.AvailableLayers = LogicalLayers.Instance.GetRohrnetzLayers();
            // The layout is stored per trade, keyed by the trade id.
            _dialog.ViewModel.TrassenLayout = _userDataRepository.LoadObject<TrassenLayout>(GewerkLayerManager.Instance.GetGewerId().ToString());
            if (!_dialog.ViewModel.TrassenLayout.Any())
            {
                // An empty layout gets one entry with the value 0.2 on the first available layer.
                // First() throws if no pipe network layer exists.
                _dialog.ViewModel.TrassenLayout.Add(0.2, _dialog.ViewModel.AvailableLayers.First().CadLayerID);
            }
        }
    }
}
