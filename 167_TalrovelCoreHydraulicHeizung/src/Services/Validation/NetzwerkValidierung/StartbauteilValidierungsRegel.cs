/*
 * Heating start-component rule: it reuses StartbauteilValidierungsRegelBase unchanged and only
 * sets its NetzwerkNavigationsParameter property from the constructor argument.
 */
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.Validation.NetzwerkValidierung;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.NetzwerkValidierung
{
    internal class StartbauteilValidierungsRegel : StartbauteilValidierungsRegelBase
    {
        public StartbauteilValidierungsRegel(INetzwerkNavigationsParameter netzwerkNavigationsParameter)
        {
            // The value is stored as passed; null is not rejected here.
            NetzwerkNavigationsParameter = netzwerkNavigationsParameter;
        }
    }
}
