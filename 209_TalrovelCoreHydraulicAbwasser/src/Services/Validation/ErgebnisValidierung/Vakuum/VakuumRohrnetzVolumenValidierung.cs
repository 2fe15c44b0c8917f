/*
 * Checks that each vacuum pump's collecting-line network reaches its required minimum volume. Flow
 * paths are grouped by pump and paths without a pump are skipped. For each pump,
 * ValidiereRohrnetzVolumen compares the pump's minimum and calculated network volumes. The message
 * is attached to the last section in flow direction of the group's first path, and results are
 * yielded lazily.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.Vakuum
{
    using Talrovel.Core.Hydraulic.Abwasser.Extensions;
    using Messages = Talrovel.Messages.Services.DitaTextFactory;

    /// <summary>
    /// Validiert, ob das berechnete Rohrnetzvolumen dem vorgeschriebenen Mindestvolumen entspricht.
    /// </summary>
    internal class VakuumRohrnetzVolumenValidierung : ServiceRule, IAbwasserResultValidationRule
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public VakuumRohrnetzVolumenValidierung()
            : base("Vakuumrohrnetz-Volumenvalidierung", "Validiert die Volumina von Vakuum-Rohrnetzen")
        {
            Priority = 10;
        }

        /// <inheritdoc />
        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            // Grouping by pump gives one check per pump, however many paths lead to it.
            var vakuumPumpenFließwegeGruppen = auslegungsErgebnis.Fließwege.OfType<IVakuumFließweg>()
                                                                .ToArray()
                                                                .GroupBy(fw => fw.TryGetVakuumPumpe());

            foreach (var pumpenFließwegGruppe in vakuumPumpenFließwegeGruppen)
            {
                var pumpe = pumpenFließwegGruppe.Key;
                if (pumpe is null)
                {
                    continue;
                }

                // Only the first path of the group is used to pick the section that carries the
                // message.
                var pumpenTeilstrecke = pumpenFließwegGruppe.First().TeilstreckenInFließrichtung.Last();

                var meldung = ValidiereRohrnetzVolumen(pumpe, pumpenTeilstrecke);

                if (meldung is not null)
                {
                    yield return meldung;
                }
            }
        }

        /// <summary>
        /// Validiert, ob das berechnete Rohrnetzvolumen dem vorgeschriebenen Mindestvolumen entspricht.
        /// </summary>
        /// <param name="pumpe">Vakuumpumpe für den Fließweg.</param>
        /// <param name="pumpenTeilstrecke">Teilstrecke, an welcher die Fehlermeldung angehängt wird, falls die Sammelleitung zu klein geplant ist.</param>
        internal IMessage? ValidiereRohrnetzVolumen(VakuumPumpe pumpe, Teilstrecke pumpenTeilstrecke)
        {
            // If either volume is unknown, no comparison is made and no message results.
            if (!pumpe.SammelleitungsNetzVolumen.HasValue ||
                !pumpe.MindestSammelleitungsNetzVolumen.HasValue)
            {
                return null;
            }

            // The test is strict, so equal volumes pass. For example, a minimum of 500 l against a
            // calculated 420 l gives a message.
            if (pumpe.MindestSammelleitungsNetzVolumen.Value > pumpe.SammelleitungsNetzVolumen.Value)
            {
                // Both volumes are shown in litres, and the message is raised at Information level
                // attached only to the pump section.
                return MessageFactory.CreateMessage(
                    new FehlendesBauteilInTeilstreckenException("VAKUUMTANK", new Teilstrecke[] { pumpenTeilstrecke }, Messages.AW_VAC_MindestvolumenRohrnetz(pumpe.MindestSammelleitungsNetzVolumen.Value.GetGlobalDisplayStringInLtr(), pumpe.SammelleitungsNetzVolumen.Value.GetGlobalDisplayStringInLtr())),
                    MessageLevel.Information);
            }

            return null;
        }
    }
}
