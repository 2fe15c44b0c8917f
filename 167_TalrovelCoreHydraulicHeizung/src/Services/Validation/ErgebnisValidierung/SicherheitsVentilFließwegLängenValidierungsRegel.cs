/*
 * Validation rule that reports an error for each flow path ending at a safety valve that is longer
 * than one metre. Execute keeps the flow paths whose last section contains a
 * HeizungsSicherheitsVentil and passes each one to ValidiereSicherheitsVentilFließwegLänge. That
 * method returns either an empty list or one error covering all sections of the path. Unlike the
 * other rules, it never produces a success message.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Validierung der Einhaltung der maximalen Fließweglänge für Sicherheitsventile
    /// </summary>
    internal class SicherheitsVentilFließwegLängenValidierungsRegel : HeizungErgebnisValidierungsRegel
    {
        /// <summary>
        /// Maximale Fließweglänge von einem Sicherheitsventil bis zum Gebäudeanschluss
        /// </summary>
        public static readonly Länge MaximaleZuleitungsLänge = Länge.FromMeter(1);

        /// <inheritdoc />
        public SicherheitsVentilFließwegLängenValidierungsRegel()
            : base("Sicherheitsventil-Fließweglängen-Validierung", "Prüft, ob der Fließweg zum Sicherheitsventil kurz genug ist.")
        {
        }

        /// <inheritdoc />
        public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            List<IMessage> antwort = [];

            // Only the final section is inspected, so a path with a safety valve elsewhere is not
            // selected. Last() throws InvalidOperationException for a flow path that has no
            // sections.
            var alleFließwege = heizungsAuslegungsErgebnis.Fließwege.Where(fw => fw.Teilstrecken.Last().Bauteile.OfType<HeizungsSicherheitsVentil>().Any());
            foreach (var fließweg in alleFließwege)
            {
                antwort.AddRange(ValidiereSicherheitsVentilFließwegLänge(fließweg));
            }

            return antwort;
        }

        #region Validierung von SicherheitsVentilen

        internal IEnumerable<IMessage> ValidiereSicherheitsVentilFließwegLänge(IFließweg fließweg)
        {
            List<IMessage> antwort = [];
            // The comparison is strict: a path of exactly 1 m passes, while 1.01 m fails.
            if (fließweg.Länge > MaximaleZuleitungsLänge)
            {
                // An error-level message marks every section of the path and shows the limit and
                // the actual length in metres.
                var valResult = MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(
                        fließweg.Teilstrecken,
                        DitaTextFactory.ZuleitungSicherheitsVentilZuLang(
                            MaximaleZuleitungsLänge.GetGlobalDisplayStringInM(),
                            fließweg.Länge.GetGlobalDisplayStringInM())
                        ),
                    MessageLevel.Error);
                antwort.Add(valResult);
            }

            return antwort;
        }

        #endregion
    }
}
