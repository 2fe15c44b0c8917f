/*
 * Hands the match-properties action entirely to the CAD document.
 */
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("MatchProperties")]
    class MatchPropertiesCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.MatchProperties();
        }
    }
}
