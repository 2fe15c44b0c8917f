/*
 * Registered as the parameterless ClearMarkers command. Execution removes markers for every key in
 * CadObjectMarkerKeys.ALL_KEYS.
 */
using System;
using Talrovel.Studio.Workflow;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("ClearMarkers", new Type[] {})]
    class ClearMarkersCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            MarkerService.ClearMarkers(CadObjectMarkerKeys.ALL_KEYS);
        }
    }
}
