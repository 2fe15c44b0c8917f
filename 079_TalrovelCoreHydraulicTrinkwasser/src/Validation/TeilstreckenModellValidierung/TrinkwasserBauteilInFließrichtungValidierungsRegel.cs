/*
 * Adapts the shared flow-direction check for drinking water. Pressure reducers and flow dividers
 * fitted against the flow get the DeleteQuickFix level, other parts keep the base level, and no
 * success message is ever added.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Messages.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.TeilstreckenModellValidierung
{
    public class TrinkwasserBauteilInFließrichtungValidierungsRegel : BauteilInFließrichtungValidierungsRegel<TrinkwasserErfassungOptionen>
    {
        protected override MessageLevel GetMessageLevel(IRohrnetzBauteil falschEingebautesBauteil)
        {
            if (falschEingebautesBauteil is DruckMinderer || falschEingebautesBauteil is Strömungsteiler)
            {
                return MessageLevel.DeleteQuickFix;
            }
            return base.GetMessageLevel(falschEingebautesBauteil);
        }

        /// <summary>
        /// Left empty so that a passing check adds no success message to the list.
        /// </summary>
        protected override void TryAddSuccessMessage(IList<IMessage> messages)
        {
        }
    }
}
