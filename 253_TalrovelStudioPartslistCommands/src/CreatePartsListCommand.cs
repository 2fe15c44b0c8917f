/*
 * Builds the parts list for the controller's current trade, writes it as a file next to the
 * document and opens that file through the shell. Background tasks stay disabled until the save
 * and open have finished, because the await sits inside the using block. The target path is fixed
 * in the constructor as the document's file name plus the persistor's extension.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Partslist.Services.Zubehör;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Services.Application;
using Talrovel.Studio.Partslist.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Partslist.Commands
{
    /// <summary>
    /// erstellt eine Stückliste als Xml-Datei
    /// </summary>
    [CommandRegistration("Partslist", Hidden = true, CommandAdapterType = typeof(Studio.Engine.CommandModel.Adapter.ProjectIsOpenAdapter))]
    // ReSharper disable once UnusedMember.Global (wohl dynamisch aufgerufen)
    internal class CreatePartsListCommand : Studio.Engine.CommandModel.StudioCommand
    {
        private readonly string _partsListFileName;
        private readonly IGewerkStücklistenController _gewerkStücklistenController;
        private readonly IApplicationController _applicationController;

        public CreatePartsListCommand(IGewerkStücklistenController gewerkStücklistenController,
            ZubehörErmittlungsService zubehörErmittlungsService, IDocument document,
            IApplicationController applicationController, IApplicationFolders applicationFolders)
        {
            _gewerkStücklistenController = gewerkStücklistenController;
            _applicationController = applicationController;
            _partsListFileName = document.FileName + StücklistenPersistor.FileExtension;
            IsExecutedAsync = true;
            ShowProgressIndicator = true;
        }

        /// <summary>
        /// async void: callers cannot await this, and exceptions after the await go to the
        /// synchronization context. The continuation after the await resumes in this method's own
        /// context, because ConfigureAwait(false) applies only inside the helper.
        /// </summary>
        public override async void Execute(object parameter)
        {
            using (_applicationController.CreateBackgroundTasksDisabledBlock())
            {
                base.Execute(parameter);
                Stückliste stückliste = null;
                // The parts list is built for the document's active trade, passed as a string id.
                stückliste = await CreateStücklisteAsync(_gewerkStücklistenController.GewerkId);
                // Any earlier output is removed before saving; File.Delete does not throw when the
                // file is absent.
                File.Delete(_partsListFileName);
                StücklistenPersistor.Save(stückliste, _partsListFileName);
                // Opens the saved file with whatever application the shell associates with its
                // extension.
                Process.Start(_partsListFileName);
            }
        }
        public override void ExecuteNonInteractive()
        {
        }

        private async Task<Stückliste> CreateStücklisteAsync(string gewerkId)
        {
            return await _gewerkStücklistenController.CreateStücklisteAsync(gewerkId).ConfigureAwait(false);
        }
    }
}
