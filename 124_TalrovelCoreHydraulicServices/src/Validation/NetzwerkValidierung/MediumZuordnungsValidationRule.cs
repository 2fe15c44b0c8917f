/*
 * Reports every non-generated part of the pipe network that has a connection without a specified
 * medium, but only where that connection sits at a position shared by more than one node that
 * touches no generated part. The rule is one deferred LINQ query over the network's parts, so
 * nothing is evaluated until the returned messages are enumerated, and each flagged part yields
 * exactly one fatal-error message.
 */
namespace Talrovel.Core.Hydraulic.Services.Validation.NetzwerkValidierung
{
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common;
    using Talrovel.Common.Services;
    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
    using Talrovel.Messages.Contracts;
    using Talrovel.Messages.Services;

    /// <summary>
    ///     Prüft, ob alle Bauteile einem Medium zugeordnet werden können
    /// </summary>
    internal class MediumZuordnungsValidationRule : ServiceRule, INetworkValidationRule
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="MediumZuordnungsValidationRule" /> class.
        /// </summary>
        public MediumZuordnungsValidationRule()
            : base("Medium-Zuordnung der Bauteile prüfen", "Prüft alle Bauteile, auf eindeutige Zuordnung zu einem Medium.")
        {
        }

        /// <inheritdoc />
        public IEnumerable<IMessage> Execute(IPipeNetwork network)
        {
            // Connections without a position are dropped before the node lookup, which relies on
            // .Value. Example: an unspecified connection at a point where two ordinary nodes meet
            // is flagged; if one of those nodes touches a generated part, only one node counts and
            // nothing is reported. Distinct keeps a part with several such connections to a single
            // message.
            return network.Bauteile
                .Where(bauteil => !bauteil.IstGeneriertesBauteil)
                .SelectMany(bauteil => bauteil.Anschlüsse, (bauteil, anschluss) => new { bauteil, anschluss })
                .Where(a => a.anschluss.Medium == Medium.Unspecified)
                .Select(a => a.anschluss)
                .Where((Anschluss anschluss) => anschluss.TryGetAnschlussPosition().HasValue)
                .Where((Anschluss anschluss) => network.GetNodesAnGleicherPosition(anschluss.TryGetAnschlussPosition().Value).Count((NetworkNode node) => !node.Anschlüsse.Any((Anschluss a) => a.Bauteil.IstGeneriertesBauteil)) > 1)
                .Select((Anschluss anschluss) => anschluss.Bauteil)
                .Distinct()
                .Select((IRohrnetzBauteil bauteil) => MessageFactory.CreateMessage(new InvalidBauteilException(bauteil, DitaTextFactory.MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden(), null), MessageLevel.FatalError));
        }
    }
}
