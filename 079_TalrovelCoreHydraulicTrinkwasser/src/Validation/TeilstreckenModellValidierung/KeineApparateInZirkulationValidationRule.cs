/*
 * Adds an info-level message for every Apparat on a section that IstRücklaufTeilstrecke marks as a
 * return section. The message passes the device's display name into the text. Because the level is
 * Info, it informs the user rather than raising a warning or error.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.TeilstreckenModellValidierung;

public class KeineApparateInZirkulationValidationRule : ITeilstreckenModellValidationRule<TrinkwasserErfassungOptionen>
{
    public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell, TrinkwasserErfassungOptionen optionen)
    {
        var results = new List<IMessage>();
        // All sections of the model are scanned, not only those on flow paths. Each device gets
        // its own message, even when one section holds several.
        foreach (var apparat in teilstreckenModell.AlleTeilstrecken
                     .Where(rücklaufTeilstrecke => rücklaufTeilstrecke.IstRücklaufTeilstrecke())
                     .ToArray()
                     .SelectMany(ts => ts.Bauteile.OfType<Apparat>()))
        {
            var message = MessageFactory.CreateMessage(
                new InvalidBauteilException(apparat, DitaTextFactory.ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt(apparat.DisplayName)), MessageLevel.Information);
            results.Add(message);
        }

        return results;
    }
}
