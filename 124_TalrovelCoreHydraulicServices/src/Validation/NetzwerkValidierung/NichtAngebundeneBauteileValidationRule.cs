/*
 * Finds parts of a pipe network that are not reached from a start part and reports them as
 * messages. The injected service supplies the reached parts, and every other part except generated
 * ones counts as unconnected. Unconnected parts are split into end parts, which only rate
 * information, and all others, which rate errors. Because Execute is an iterator, the service is
 * called only when the caller enumerates the messages.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Validation.NetzwerkValidierung
{
    internal class NichtAngebundeneBauteileValidationRule : ServiceRule, INetworkValidationRule
    {
        /// <summary>
        /// Its result defines which parts count as connected; every other part is a candidate for a
        /// message.
        /// </summary>
        private readonly IAngeschlosseneBauteileErmittlungsService _angeschlosseneBauteileErmittlungsService;

        /// <summary>
        ///     Initializes a new instance of the <see cref="NichtAngebundeneBauteileValidationRule" /> class.
        /// </summary>
        public NichtAngebundeneBauteileValidationRule(IAngeschlosseneBauteileErmittlungsService angeschlosseneBauteileErmittlungsService)
            : base("Nicht angebundene Bauteile erkennen", "Erkennt Bauteile, die nicht mit einem Startbauteil verbunden sind")
        {
            _angeschlosseneBauteileErmittlungsService = angeschlosseneBauteileErmittlungsService;
        }

        /// <inheritdoc />
        public IEnumerable<IMessage> Execute(IPipeNetwork network)
        {
            IEnumerable<IRohrnetzBauteil> bauteile = _angeschlosseneBauteileErmittlungsService.ErmittleBauteile(network);
            IEnumerable<RohrnetzBauteil> generierteBauteile = network.Bauteile.Where(b => b.IstGeneriertesBauteil);
            // This is set difference by the parts' equality, and it means generated parts never
            // appear in any message.
            IRohrnetzBauteil[] nichtverbundeneBauteile = network.Bauteile.Except(bauteile).Except(generierteBauteile).ToArray();
            IRohrnetzBauteil[] nurInfoMeldungWennUnverbunden = nichtverbundeneBauteile.Where(IstNurInfoMeldungWennUnverbunden).ToArray();
            IRohrnetzBauteil[] errorBauteile = nichtverbundeneBauteile.Where(b => !IstNurInfoMeldungWennUnverbunden(b)).ToArray();
            // A summary needs at least two parts, so a single unconnected end part produces no
            // message at all. Example: three unconnected end parts and two other parts yield an
            // information naming 3, an error naming 2 and two per-part errors.
            if (nurInfoMeldungWennUnverbunden.Length > 1)
            {
                yield return MessageFactory.CreateMessage(new InvalidBauteilException(nurInfoMeldungWennUnverbunden, DitaTextFactory.BauteileSindNichtMitRohrnetzVerbunden(nurInfoMeldungWennUnverbunden.Length.ToString()), null), MessageLevel.Information);
            }
            if (errorBauteile.Length > 1)
            {
                yield return MessageFactory.CreateMessage(new InvalidBauteilException(errorBauteile, DitaTextFactory.BauteileSindNichtMitRohrnetzVerbunden(errorBauteile.Length.ToString()), null), MessageLevel.Error);
            }
            // Every non-end part also gets its own error with its display name, even when a
            // summary was already yielded.
            foreach (IRohrnetzBauteil bauteil in errorBauteile)
            {
                yield return MessageFactory.CreateMessage(new InvalidBauteilException(bauteil, DitaTextFactory.BauteilIstNichtMitRohrnetzVerbunden(bauteil.DisplayName), null), MessageLevel.Error);
            }
        }

        /// <summary>
        /// The decision is by type alone: implementers of IEndbauteil are downgraded to
        /// information.
        /// </summary>
        private bool IstNurInfoMeldungWennUnverbunden(IRohrnetzBauteil bauteil)
        {
            return bauteil is IEndbauteil;
        }
    }
}
