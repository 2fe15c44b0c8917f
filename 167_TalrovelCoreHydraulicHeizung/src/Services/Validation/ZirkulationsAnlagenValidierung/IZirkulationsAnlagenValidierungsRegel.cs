/*
 * Checks a complete heating design result and returns its findings as a sequence of IMessage.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ZirkulationsAnlagenValidierung
{
    public interface IZirkulationsAnlagenValidierungsRegel
    {
        IEnumerable<IMessage> Validiere(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis);
    }
}
