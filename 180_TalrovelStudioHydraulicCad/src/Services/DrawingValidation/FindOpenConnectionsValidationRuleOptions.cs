/*
 * Holds the settings for the open-connections rule; a new instance starts disabled.
 */
using Talrovel.Core.EntityModel.Pipework.DrawingValidation;

namespace Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation
{
    public class FindOpenConnectionsValidationRuleOptions : ValidationRuleOption
    {

        public FindOpenConnectionsValidationRuleOptions()
        {
            IsEnabled = false;
        }
    }
}
