/*
 * Runs the elevation checks for each free-surface sewer system in two stages. The input check
 * comes first, and only a system whose inputs raise no message goes on to the harmless-flooding
 * check. Messages from both stages are collected into one list.
 */
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Höhenlagen
{
    internal class HöhenlagenValidierungsRegel : AbwasserTeilstreckenModellValidationRule
    {
        private readonly HöhenlagenEingabenValidierungsRegel _höhenlagenEingabenValidierungsRegel;
        private readonly SchadlosÜberflutbarValidierungsRegel _schadlosÜberflutbarValidierungsRegel;

        public HöhenlagenValidierungsRegel(HöhenlagenEingabenValidierungsRegel höhenlagenEingabenValidierungsRegel,
            SchadlosÜberflutbarValidierungsRegel schadlosÜberflutbarValidierungsRegel)
        {
            _höhenlagenEingabenValidierungsRegel = höhenlagenEingabenValidierungsRegel;
            _schadlosÜberflutbarValidierungsRegel = schadlosÜberflutbarValidierungsRegel;
        }

        public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen)
        {
            var aktuelleNachrichten = new List<IMessage>();

            // Systems of any other type are not checked by this rule.
            foreach (var freispiegelSystem in teilstreckenModell.Abwassersysteme.Where(s =>
                         s.AbwassersystemTyp == AbwassersystemTyp.Freispiegel))
            {
                // Materialized once so that Any and AddRange see the same messages without running
                // the input check a second time.
                var messageResult =
                    _höhenlagenEingabenValidierungsRegel.ÜberprüfeAufGültigeEingaben(freispiegelSystem).ToArray();
                aktuelleNachrichten.AddRange(messageResult);
                // Any message, whatever its level, skips the flooding check for this system, so a
                // system with faulty inputs reports only its input messages.
                if(messageResult.Any())
                    continue;
                
                aktuelleNachrichten.AddRange(_schadlosÜberflutbarValidierungsRegel.ÜberprüfeObSchadlosÜberflutbar(freispiegelSystem));
            }

            return aktuelleNachrichten;
        }
    }
}
