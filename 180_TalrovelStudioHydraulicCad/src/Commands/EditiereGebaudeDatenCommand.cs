/*
 * Opens a dialog for editing the drawing's building data. OnStartingCommand fetches the building
 * object from the document's object repository, attaches the drawing to it and calls
 * ErfasseEtagenLazy. GetUserInput refuses a building without floors, then shows a factory-created
 * dialog bound to that object. ExecuteNonInteractive is empty, so showing the dialog is the
 * command's whole work.
 */
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Studio.Hydraulic.Cad.Dialogs;
using Talrovel.Studio.Hydraulic.Cad.Entities.Building;
using Talrovel.Studio.Hydraulic.Cad.Entities.MarkedArea;
using Talrovel.Studio.Hydraulic.Cad.GebaeudeModel;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Ui;
using Talrovel.Core.Hydraulic.EntityModel.Pipework;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Hydraulic.Services.CadSelectors;
using Talrovel.Core.Hydraulic.Services.CadSelectors.CadFilters;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("EditBuildingData")]
    public class EditiereGebaudeDatenCommand : CadEntityCommand
    {
        private readonly IFactory<GebäudeEditorDialog> _dialogFactory;

        /// <summary>
        /// Set in OnStartingCommand, which must run before GetUserInput reads the building's
        /// floors.
        /// </summary>
        private Gebaeude _gebäude;

        public EditiereGebaudeDatenCommand(IFactory<GebäudeEditorDialog> dialogFactory)
        {
            _dialogFactory = dialogFactory;
        }

        public override void ExecuteNonInteractive()
        {

        }

        public override bool GetUserInput()
        {
            // A drawing with no floor data is rejected before any dialog is created.
            if (!_gebäude.Etagen.Any())
            {
                throw new InvalidUserOperationException("Die Gebäudedaten können nicht bearbeitet werden, da die Zeichnung keine Etagendaten enthält.",false);
            }

            var dialog = _dialogFactory.Create();
            dialog.ViewModel.Gebaeude = _gebäude;
            // The dialog result is ignored: GetUserInput returns true whether the user confirms or
            // cancels.
            dialog.ShowDialog();


            return true;
            
        }

        public override void OnStartingCommand()
        {
            _gebäude =((CadDocument)CadDocument).ObjectRepository.GetObject<Gebaeude>(string.Empty, true);
            // The drawing is attached before ErfasseEtagenLazy is called.
            _gebäude.CadDocument = CadDocument.Drawing;
            _gebäude.ErfasseEtagenLazy();
            base.OnStartingCommand();
        }
    }
}
