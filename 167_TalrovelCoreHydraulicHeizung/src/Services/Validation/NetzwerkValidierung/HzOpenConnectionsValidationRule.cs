/*
 * Open-connection rule for heating: it passes HeizungsGewerk.Gewerk to the
 * OpenConnectionsValidationRule base constructor and adds nothing else.
 */
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.NetzwerkValidierung
{
    internal class HzOpenConnectionsValidationRule : OpenConnectionsValidationRule
    {
        public HzOpenConnectionsValidationRule() 
            : base(HeizungsGewerk.Gewerk)
        {
        }
    }
}
