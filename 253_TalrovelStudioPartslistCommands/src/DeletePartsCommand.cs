/*
 * Erases from the CAD drawing every object referenced by the parts list of the controller's
 * current trade. Background tasks stay disabled until the erase has run, because the await happens
 * inside the using block.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Talrovel.Core.CadApi;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Partslist.Services.Zubehör;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Services.Application;
using Talrovel.Studio.Partslist.Services;

namespace Talrovel.Studio.Partslist.Commands
{
    [CommandRegistration("DeleteParts", Hidden = true, CommandAdapterType = typeof(Studio.Engine.CommandModel.Adapter.DocumentIsOpenAdapter))]
    // ReSharper disable once UnusedMember.Global (wohl dynamisch aufgerufen)
    internal class DeletePartsCommand : CadApiCommand
    {
        private readonly IGewerkStücklistenController _gewerkStücklistenController;
        private readonly IApplicationController _applicationController;

        public DeletePartsCommand(IGewerkStücklistenController gewerkStücklistenController,
            IApplicationController applicationController)
        {
            _gewerkStücklistenController = gewerkStücklistenController;
            _applicationController = applicationController;
        }

        public override async void Execute(object parameter)
        {
            using (_applicationController.CreateBackgroundTasksDisabledBlock())
            {
                base.Execute(parameter);
                // Handles containing '#' are skipped, surrounding double quotes are trimmed and
                // duplicates are dropped, so "\"1A2\"" and "1A2" both become one handle 1A2 and
                // are erased once.
                CadHandle[] handles = (from item in await CreateStücklisteAsync() from handle in item.CadHandles where !handle.Contains("#") select handle.Trim('\"')).Distinct().Select(h => new CadHandle(h)).ToArray();
                CadDocument.Drawing.CadObjects.Erase(handles);
            }
        }

        public override void ExecuteNonInteractive()
        {
        }
        private async Task<Stückliste> CreateStücklisteAsync()
        {
            return await _gewerkStücklistenController.CreateStücklisteAsync(_gewerkStücklistenController.GewerkId).ConfigureAwait(false);
        }
    }
}
