/*
 * Reports pipe segments inside sections that have at least one unconnected connection, adding
 * error messages straight to the message collection. With several open pipes, a summary message
 * first gives the total number of open connections. Each open pipe then gets its own message,
 * choosing between two texts by whether one connection or more are open. Nothing is returned.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Services.Validation.NetzwerkValidierung;
using Talrovel.Messages.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Validation
{
    class FindOpenPipesService
    {
        private readonly IMessageCollection _messageCollection;

        public FindOpenPipesService(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void Execute(IEnumerable<Teilstrecke> teilstrecken)
        {
            // Only PipeSegment parts are checked; other built-in parts with open connections are
            // ignored.
            var openPipes = teilstrecken.SelectMany(ts => ts.Einbauteile.OfType<PipeSegment>()
                .Where(pipe => pipe.Anschlüsse.Any(a => !a.IsConnected))).ToArray();

            if (openPipes.Any())
            {
                // Counts connections, not pipes. For example, one pipe with 2 open ends and
                // another with 1 give a count of 3, a summary with "3", then OpenPipe2 for the
                // first and OpenPipe1 for the second.
                var count = openPipes.SelectMany(p => p.Anschlüsse.Where(a => !a.IsConnected)).ToArray().Length;

                // A single open pipe gets no summary, only its own message.
                if (openPipes.Length > 1)
                {
                    _messageCollection.Add(new InvalidBauteilException(openPipes, DitaTextFactory.OpenPipes(count.ToString())), MessageLevel.Error);
                }

                foreach (var openPipe in openPipes)
                {
                    if (openPipe.Anschlüsse.Where(a => !a.IsConnected).ToArray().Length > 1)
                    {
                        _messageCollection.Add(
                            new InvalidBauteilException(openPipe,
                                DitaTextFactory.OpenPipe2()), MessageLevel.Error);
                    }
                    else
                    {
                        _messageCollection
                            .Add(new InvalidBauteilException(openPipe, DitaTextFactory.OpenPipe1()),
                                MessageLevel.Error);
                    }
                }
            }
        }
    }
}
