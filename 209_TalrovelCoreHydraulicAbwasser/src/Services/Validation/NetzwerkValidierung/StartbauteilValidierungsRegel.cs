/*
 * Supplies the wastewater variant of the start-component check; all checking logic comes from the
 * base class, and this type only stores the injected network navigation parameters in the
 * inherited property.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.Validation.NetzwerkValidierung;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.NetzwerkValidierung
{
    internal class StartbauteilValidierungsRegel : StartbauteilValidierungsRegelBase
    {
        public StartbauteilValidierungsRegel(INetzwerkNavigationsParameter netzwerkNavigationsParameter)
        {
            // Setting the property in the constructor puts the parameters in place before any
            // inherited check can use them.
            NetzwerkNavigationsParameter = netzwerkNavigationsParameter;
        }
    }
}
