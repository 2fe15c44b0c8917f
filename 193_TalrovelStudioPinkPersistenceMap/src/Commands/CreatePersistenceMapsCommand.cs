/*
 * A hidden studio command that writes the persistence map files into the Persistence folder under
 * the application directory, doing all of its work in GetUserInput once the base input step has
 * succeeded.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.CommandModel;
using System;
using System.Windows;
using System.IO;
using Talrovel.Core.Hydraulic.Validation;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Common.Exceptions.DitaText;

namespace Talrovel.Studio.PinkPersistence.MapCreation.Commands
{
    [CommandRegistration("CreatePersistenceMaps", Hidden = true)]
    internal class CreatePersistenceMapsCommand : StudioCommand
    {
        private readonly IApplicationFolders _applicationFolders;
        private readonly PinkPersistenceMapsCreationService _pinkPersistenceMapsCreationService;

        public CreatePersistenceMapsCommand(IApplicationFolders applicationFolders, PinkPersistenceMapsCreationService pinkPersistenceMapsCreationService)
        {
            _applicationFolders = applicationFolders;
            _pinkPersistenceMapsCreationService = pinkPersistenceMapsCreationService;
        }

        public override bool GetUserInput()
        {
            if (!base.GetUserInput())
            {
                return false;
            }

            try
            {
                new VerticalPipesOverlapMessage(DitaText.Empty, MessageLevel.Warning, null);
                // The maps end up in files such as Persistence\ErgebnisModel.pinkmap inside the
                // application directory.
                var persistenceFolder = Path.Combine(_applicationFolders.ApplicationDirectory, "Persistence");
                _pinkPersistenceMapsCreationService.StoreMaps(persistenceFolder);
            }
            catch (Exception ex)
            {
                // Any failure, whether from the type scan or from writing a file, is shown only by
                // its message, and false ends the command.
                MessageBox.Show(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Nothing is done here; map creation happens entirely in GetUserInput.
        /// </summary>
        public override void ExecuteNonInteractive()
        {
        }
    }
}
