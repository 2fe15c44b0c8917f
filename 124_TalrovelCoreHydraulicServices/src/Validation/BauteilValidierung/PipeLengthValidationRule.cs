/*
 * Reports pipe segments whose length lies outside an allowed range as errors. ValidateObjects
 * takes only PipeSegment instances and skips zero-length ones. It yields one error for each
 * remaining segment shorter than MinLength or longer than MaxLength, ordered from shortest to
 * longest.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung
{
    /// <summary>
    /// Überprüft, ob Bauteile zu kurz und damit nicht valide sind
    /// </summary>
    internal class PipeLengthValidationRule : ObjectValidationRule
    {
        public PipeLengthValidationRule() : base("Leitungslängen prüfen", "Findet Rohre, die eine Mindestlänge unterschreiten bzw. eine Maximallänge überschreiten")
        {

        }

        /// <summary>
        /// Both bounds are exclusive, so a pipe of exactly 1 mm or exactly 10000 m passes.
        /// </summary>
        public static readonly Länge MinLength = Länge.FromMilliMeter(1);
        public static readonly Länge MaxLength = Länge.FromMeter(10000);

        /// <inheritdoc/>
        public override IEnumerable<IMessage> ValidateObjects(IEnumerable<PipeNetwork.Model.Bauteile.RohrnetzBauteil> objectsToValidate)
        {
            // Zero length is excluded explicitly, so a 0 mm pipe produces no message while a 0.5
            // mm pipe is reported.
            var kurzeBauteile = objectsToValidate.OfType<PipeSegment>().ToList().Where(pipe => pipe.Länge != Länge.Zero && (pipe.Länge < MinLength || pipe.Länge > MaxLength)).OrderBy(pipe => pipe.Länge);

            foreach (var pipe in kurzeBauteile)
            {
                yield return MessageFactory.CreateMessage(new InvalidBauteilException(pipe, DitaTextFactory.VerdaechtigeRohrlaenge(LängeMGlobalizer.Global.GetDisplayString(pipe.Länge), LängeMmGlobalizer.Global.GetDisplayString(MinLength), LängeMGlobalizer.Global.GetDisplayString(MaxLength))), MessageLevel.Error);
            }
        }
    }
}
