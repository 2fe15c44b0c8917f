/*
 * Checks gravity collecting pipes, ground pipes and downpipe offsets of a sizing result for
 * right-angle changes of direction, producing at most one Error message per pipe section. Execute
 * walks every section of the result, keeps the non-pressure ones of those three types and hands
 * each to the checker. The checker first exempts roof and emergency pressure drainage sections
 * that feed a downpipe or offset. It then rejects a section with any counted 90° bend. Failing
 * that, it rejects a section whose branch fitting meets at roughly a right angle, unless a
 * downpipe leaves that section.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Sammel-/Grundleitungsvalidierungsregel.
    /// </summary>
    /// <seealso cref="ServiceRule" />
    /// <seealso cref="IResultValidationRule&lt;AbwasserOptionen&gt;" />
    internal class SammelUndGrundleitungsValidierungsRegel : ServiceRule, IAbwasserResultValidationRule, IResultValidationRule<AbwasserOptionen>
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="SammelUndGrundleitungsValidierungsRegel" /> Klasse.
        /// </summary>
        public SammelUndGrundleitungsValidierungsRegel()
            : base("Sammel- und Grundleitungsvalidierung sowie Fallleitungsverzugsvalidierung", "Validierung von Sammel- und Grundleitungen sowie Fallleitungsverzügen")
        {
        }

        /// <summary>
        /// Validiert das Ergebnis der Auslegung.
        /// </summary>
        /// <param name="auslegungsErgebnis">Das Ergebnis der Auslegung.</param>
        /// <param name="validationOptions">Optinen für die Validierung</param>
        /// <returns>
        /// Eine Liste der Meldungen, die während der Validierung erstellt wurden.
        /// </returns>
        public IEnumerable<IMessage> Execute(Core.Hydraulic.Model.IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            // Execute is an iterator, so no section is checked until the caller enumerates the
            // result, and each new enumeration runs every check again.
            foreach (var teilstrecke in auslegungsErgebnis.Teilstrecken)
            {
                // Only AbwasserDruck is excluded, so DachentwässerungDruck and
                // NotentwässerungDruck sections still reach the checker, which decides about them
                // first.
                if (teilstrecke.Medium != Medium.AbwasserDruck && (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelleitung || teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Grundleitung || teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitungsverzug))
                {
                    var message = ValidiereSammelOderGrundleitungOderFallleitungsverzug(teilstrecke);
                    // A null result means the section passed and contributes nothing.
                    if (message != null)
                        yield return message;
                }
            }
        }

        /// <summary>
        /// Validiert, ob die Sammelleitungen oder Grundleitungen 90°-Bögen enthalten.
        /// </summary>
        /// <returns>Gibt eine Message vom Typ Error zurück, falls die Teilstrecke einen 90°-Winkel enthält, sonst null</returns>
        internal IMessage? ValidiereSammelOderGrundleitungOderFallleitungsverzug(Teilstrecke teilstrecke)
        {
            // A roof or emergency pressure drainage section whose outgoing sections include a
            // downpipe or offset skips both the bend and the branch check.
            if ((teilstrecke.Medium == Medium.DachentwässerungDruck || teilstrecke.Medium == Medium.NotentwässerungDruck) && teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Any(ts => ts.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug()))
                return null;

            // Counted 90° bends take precedence over branch angles; the message text uses the
            // section type's description, which assumes TeilstreckenTyp has a value.
            if (teilstrecke.Merkmale.AnzahlWinkel90Grad > 0)
            {
                return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_SammelGrundLeitungMit90GradWinkel(teilstrecke.Merkmale.TeilstreckenTyp.Value.Description)), MessageLevel.Error);
            }

            // The first qualifying branch returns, so a section with several right-angle branches
            // still yields only one message.
            foreach (var verzweigung in teilstrecke.Einbauteile.OfType<VerzweigungsSegment>())
            {
                // A null angle means the branch angle could not be determined, and that branch is
                // skipped.
                var verzweigungswinkel = verzweigung.ParentBauteil.TryGetAbzweigWinkel(verzweigung);
                // Only a Fallleitung leaving the section excuses a right-angle branch here; an
                // outgoing Fallleitungsverzug does not, unlike the exemption above.
                if (verzweigungswinkel != null && verzweigungswinkel.Value.IstUngefährGleich(Winkel.RechterWinkel) && teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.All(ts => ts.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Fallleitung))
                {
                    return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_SammelGrundLeitungMit90GradWinkel(teilstrecke.Merkmale.TeilstreckenTyp.Value.Description)), MessageLevel.Error);
                }
            }

            // No counted 90° bend and no unexcused right-angle branch was found.
            return null;
        }
    }
}
