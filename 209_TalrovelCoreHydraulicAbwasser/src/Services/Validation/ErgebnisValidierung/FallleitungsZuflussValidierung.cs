/*
 * Checks how branch lines join the stack sections of a design result and yields one message for
 * each wrongly angled inlet. Execute passes only the AbwasserTeilstrecke sections to
 * ValidateFallleitungsZufluss. That method walks each stack section, keys its incoming sections by
 * their last fitting and applies two angle rules. A sewage-collection inlet at about 45° with
 * Nennweite up to 70 needs a 90° inlet, and a ventilation inlet at about 90° needs a 45° inlet.
 * Angles are compared through IstUngefährGleich, so a branch whose angle cannot be read matches
 * neither rule.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    internal class FallleitungsZuflussValidierung : ServiceRule, IAbwasserResultValidationRule
    {
        public FallleitungsZuflussValidierung() : base("FallleitungsZuflussValidierung", "Fallleitungszufluss Validierung")
        {
        }

        /// <summary>
        /// The result is a lazy iterator, so no check runs, and no cast or key exception surfaces,
        /// until the caller enumerates the messages.
        /// </summary>
        public IEnumerable<IMessage> Execute(Talrovel.Core.Hydraulic.Model.IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions) 
        {
            return ValidateFallleitungsZufluss(auslegungsErgebnis.Teilstrecken.OfType<AbwasserTeilstrecke>());
        }

        internal IEnumerable<IMessage> ValidateFallleitungsZufluss(IEnumerable<AbwasserTeilstrecke> teilstrecken)
        {
            var angularDegree90 = Winkel.FromGrad(90); 
            var angularDegree45 = Winkel.FromGrad(45); 

            // Only stack sections are checked; a section whose first fitting is
            // not a VerzweigungsSegment is skipped.
            foreach (var fallleitungsTeilstrecke in teilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung))
            {
                // First() throws if a stack section has no fittings at all.
                var verzweigungsSegment = fallleitungsTeilstrecke.Einbauteile.First() as VerzweigungsSegment;
                if (verzweigungsSegment == null) continue;

                // Each incoming section must end in a VerzweigungsSegment, because the hard cast
                // throws otherwise, and ToDictionary throws if two incoming sections end in the
                // same segment.
                var eingehendeSegmente = fallleitungsTeilstrecke.AuslegungsFall.EingehendeTeilstrecken
                    .ToDictionary(ts => (VerzweigungsSegment)ts.Einbauteile.Last(), ts => ts);

                var schmutzwasserTeilstrecken45Grad = eingehendeSegmente
                    .Where(s => s.Value.Medium.IstAbwasserSammelMedium() && IstUngefährGleich(s.Key.TryGetAbzweigWinkel(), angularDegree45)); 

                foreach (var verzweigung in schmutzwasserTeilstrecken45Grad)
                {
                    var teilstrecke = verzweigung.Value;

                    // Only small pipes are flagged: a 45° sewage inlet with Nennweite 70 yields a
                    // message, while one with 80 does not.
                    if (teilstrecke.Rohr.Nennweite <= 70)
                    {
                        var du = teilstrecke.AuslegungsFall.GetAbwasserDaten();

                        // Sections marked as having a DU value of 0 carry no load and are passed
                        // over.
                        if (du.IstTeilstreckeMitDuWert0) continue;

                        yield return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.FallleitungBenoetigt90GradEinleitung()));
                    }
                }

                var lüftungsteilstrecke90Grad = eingehendeSegmente
                    .Where(s => s.Value.Medium == Common.Domaintypes.Hydraulik.Medium.Luft && IstUngefährGleich(s.Key.TryGetAbzweigWinkel(), angularDegree90));

                foreach (var verzweigung in lüftungsteilstrecke90Grad)
                {
                    yield return MessageFactory.CreateMessage(new InvalidTeilstreckenException(verzweigung.Value, DitaTextFactory.LueftungBenoetigt45GradEinleitung()));
                }
            }
        }

        /// <summary>
        /// A null angle never counts as equal, so branches without a determinable angle drop out of
        /// both rules.
        /// </summary>
        private bool IstUngefährGleich(Winkel? winkel1, Winkel winkel2)
        {
            return winkel1 != null && ((Winkel)winkel1).IstUngefährGleich(winkel2);
        }
    }
}
