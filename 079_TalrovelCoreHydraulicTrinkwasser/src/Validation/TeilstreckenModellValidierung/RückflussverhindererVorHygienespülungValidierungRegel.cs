/*
 * Reports an error for every Rückflussverhinderer found on a Trinkwasser-type section of a
 * complete flow path that ends at an ISpülBauteil. A flow path is selected by the main component
 * of the single IEinzelVerbraucher in its last section. Each section that holds check valves
 * produces one message naming all of its check valves. A section shared by several such paths is
 * reported once for each path.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Extensions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.TeilstreckenModellValidierung;

public class RückflussverhindererVorHygienespülungValidierungRegel : ITeilstreckenModellValidationRule<TrinkwasserErfassungOptionen>
{
    public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell, TrinkwasserErfassungOptionen options)
    {
        var results = new List<IMessage>();

        var hygieneFließwege = teilstreckenModell.GesamtFließwege.Select(fließweg =>
        {
            // SingleOrDefault gives null when the last section has no consumer, so that path fails
            // the ISpülBauteil test and is skipped. It throws if there is more than one consumer.
            var verbraucher = (IRohrnetzBauteil)fließweg.Teilstrecken.Last().Einbauteile
                .OfType<IEinzelVerbraucher>().SingleOrDefault()?.HauptBauteil;
            return new { fließweg, verbraucher };
        }).Where(a => a.verbraucher is ISpülBauteil)
            .Select(a => a.fließweg);
        foreach (var hygieneFließweg in hygieneFließwege.ToArray())
        {
            var hygieneTeilstrecken = hygieneFließweg.Teilstrecken
                .Where(e => e.Merkmale.TeilstreckenTyp?.IsTrinkwasser() == true)
                .Select(e => e);
            foreach (var hygieneTeilstrecke in hygieneTeilstrecken.ToArray())
            {
                Rückflussverhinderer[] rückflussverhinderer = hygieneTeilstrecke.Bauteile.OfType<Rückflussverhinderer>().ToArray();
                if (rückflussverhinderer.Any())
                {
                    var message = MessageFactory.CreateMessage(new InvalidBauteilException(rückflussverhinderer,
                            DitaTextFactory.TW_RückflussverhindererVorHygienespülung()),
                        MessageLevel.Error);
                    results.Add(message);
                }
            }
        }

        return results;
    }
}
