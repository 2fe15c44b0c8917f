/*
 * Declares a single validation rule that inspects a heating design result and reports its findings
 * as a sequence of messages.
 */
using System.Collections.Generic;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Model;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.HydraulischesVerteilsystemValidierung
{
    public interface IHydraulischesVerteilsystemValidierungsRegel
    {
        IEnumerable<IMessage> Validiere(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis);
    }
}
