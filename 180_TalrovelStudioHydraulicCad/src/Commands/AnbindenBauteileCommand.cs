/*
 * Connects pipe-network components to pipe segments through BauteilAnbindungsService.
 * OnStartingCommand loads options stored under the drawing type and marks technical drawings as
 * schematic; OnTerminatingCommand saves them under the same key. GetUserInput skips the selection
 * when both public lists were filled beforehand, otherwise it asks for a multiple selection.
 * ExecuteNonInteractive reads the selected entities, requires at least one component and one
 * segment, appends them to the lists and passes everything to the service together with the
 * drawing and options.
 */
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Persistence;
using System.Collections.Generic;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Studio.Hydraulic.Cad.EntityModel.PositionierungsAnsaetze;
using Talrovel.Core.BauteilLibrary.Contracts;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("ConnectComponent")]
    public class AnbindenBauteileCommand : CadEntityCommand
    {
        private readonly IUserDataRepository _UserDataRepository;
        private CadHandleCollection _SelectedHandles;
        private readonly BauteilAnbindungsService _BauteilAnbindungsService;
        private readonly IComponentRepository _bauteilRepository;
        /// <summary>
        /// The drawing type as a string, used both as the repository key for the options and to
        /// decide IsSchema.
        /// </summary>
        private string _DrawingType;

        /// <summary>
        /// Filling both lists before running bypasses the interactive selection in GetUserInput.
        /// </summary>
        public List<RohrnetzEntity> AnzubindendeBauteile { get; set; }
        public List<RohrsegmentEntity> AnzubindendeRohre { get; set; }

        public BauteilAnbindungsOptionen CommandOptions
        {
            // Typed view over the base options; the as-cast yields null if the base holds options
            // of another type.
            get => base.CommandOptions as BauteilAnbindungsOptionen; set => base.CommandOptions = value;
        }

        public AnbindenBauteileCommand(IUserDataRepository userDataRepository,
            BauteilAnbindungsService bauteilAnbindungsService,
            IComponentRepository bauteilRepository)
        {
            _UserDataRepository = userDataRepository;
            _BauteilAnbindungsService = bauteilAnbindungsService;
            _bauteilRepository = bauteilRepository;
            AnzubindendeRohre = new List<RohrsegmentEntity>();
            AnzubindendeBauteile = new List<RohrnetzEntity>();

            ShowProgressIndicator = true;
        }

        public override void ExecuteNonInteractive()
        {
            // _SelectedHandles stays null when the lists were prefilled, so the drawing is read
            // only after an interactive selection.
            if (_SelectedHandles != null)
            {
                ProgressIndicator.StartWork("Lese Objekte aus Zeichnung...", _SelectedHandles.Count);

                var entities = EntityRepository.GetEntities(_SelectedHandles.Select(h=>h.ToString()));

                var bauteile = entities.OfType<RohrnetzEntity>();
                var rohrsegmente = entities.OfType<RohrsegmentEntity>();

                // Selecting three segments and no component, for example, throws here and no
                // connection is created.
                if (!bauteile.Any() || !rohrsegmente.Any())
                {
                    throw new InvalidUserOperationException(
                        "Bitte markieren Sie mindestens ein anzubindendes Bauteil und eine dazu passende Leitung.",
                        false);
                }
                                                
                // AddRange appends to whatever the lists already contain.
                AnzubindendeBauteile.AddRange(bauteile);
                AnzubindendeRohre.AddRange(rohrsegmente);
            }
            _BauteilAnbindungsService.ErstelleAnbindungen(AnzubindendeBauteile, AnzubindendeRohre, CadDocument.Drawing, CommandOptions,_bauteilRepository);
        }

        public override bool GetUserInput()
        {
            if (AnzubindendeBauteile.Any() && AnzubindendeRohre.Any())
            {
                return true;
            }
            _SelectedHandles = CadDocument.UserActions.StartMultipleSelection("Zu verbindende Bauteile / Rohre? ... (Enter)");
            // An empty selection returns false, so ExecuteNonInteractive is not reached.
            return _SelectedHandles.Count > 0;
        }

        public override void OnStartingCommand()
        {
            _DrawingType = ((CadDocument)CadDocument).EngineDocument.DrawingInfo.DrawingType.ToString();
            CommandOptions = _UserDataRepository.LoadObject<BauteilAnbindungsOptionen>(_DrawingType);
            // IsSchema is true only for DrawingType.Technical, compared through the enum's string
            // form.
            CommandOptions.IsSchema = _DrawingType == DrawingType.Technical.ToString();

            
            base.OnStartingCommand();
        }

        public override void OnTerminatingCommand()
        {
            // The options are written back under the key used in OnStartingCommand, so changes
            // carry over to the next run on the same drawing type.
            _UserDataRepository.SaveObject((CommandOptions),_DrawingType);
            base.OnTerminatingCommand();
        }
    }
}
