/*
 * Reports error messages for pressure stages that start at an IFK5Bauteil or a
 * Sicherheitstrennstation. Within such a stage, only IPwcPwhEntnahmeFließweg paths that end at a
 * TerminierendesTrinkwasserMembranAusdehnungsGefäß count. If there are none, one missing-component
 * error is raised for the stage; otherwise each AbsperrVentil on those paths produces its own
 * error. Messages go into a new list on every call, so the rule keeps no state between runs.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    internal class SicherheitsTrennstationValidierungsRegel
        : TrinkwasserErgebnisValidierungsRegel
    {
        public SicherheitsTrennstationValidierungsRegel()
            : base("Sicherheitstrennstation Validierung",
                   "Prüft den korrekten Einsatz der Sicherheitstrennstationen")
        {
        }

        /// <summary>
        /// The options argument is not read; the result depends only on each stage's start
        /// component, flow paths and sections.
        /// </summary>
        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
                                                      TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();

            foreach (var druckstufe in trinkwasserAuslegungsErgebnis.Druckstufen)
            {
                // Only the HauptBauteil of the start component is tested, and stages starting with
                // any other type produce no messages at all.
                if (druckstufe.StartBauteil.HauptBauteil is IFK5Bauteil ||
                    druckstufe.StartBauteil.HauptBauteil is Sicherheitstrennstation)
                {
                    // A path qualifies only when the last entry of Bauteile is the terminating
                    // vessel, so a vessel met earlier on the path does not count.
                    var wasserzählerBlockEntnahmeFließwege =
                        druckstufe.Fließwege
                            .OfType<IPwcPwhEntnahmeFließweg>()
                            .Where(fw => fw.Bauteile.Last() is TerminierendesTrinkwasserMembranAusdehnungsGefäß)
                            .ToArray();

                    if (!wasserzählerBlockEntnahmeFließwege.Any())
                    {
                        // The error is attached to the first section, in flow direction, of the
                        // stage's first flow path, and continue skips the valve check for this
                        // stage.
                        var teilstrecke = druckstufe.Fließwege.First().TeilstreckenInFließrichtung.First();
                        messages.Add(MessageFactory.CreateMessage(
                            new FehlendesBauteilInTeilstreckenException(
                                "MAGTRINKW_NPW",
                                new[] { teilstrecke },
                                DitaTextFactory.TW_TrennstationMagFehlt()),
                            MessageLevel.Error));
                        continue;
                    }

                    var gemeldeteAbsperrVentile = new HashSet<AbsperrVentil>();

                    foreach (var wasserzählerBlockEntnahmeFließweg in wasserzählerBlockEntnahmeFließwege)
                    {
                        // Distinct drops duplicates within one path, and valves already reported
                        // for another qualifying path of this stage are skipped.
                        var absperrVentile = wasserzählerBlockEntnahmeFließweg.TeilstreckenInFließrichtung
                            .SelectMany(ts => ts.Einbauteile.OfType<AbsperrVentil>())
                            .Distinct()
                            .ToArray();

                        foreach (var absperrVentil in absperrVentile)
                        {
                            if (!gemeldeteAbsperrVentile.Add(absperrVentil))
                                continue;

                            var ventil = absperrVentil.HauptBauteil;

                            var exception = new InvalidBauteilException(ventil,
                                DitaTextFactory.TW_AbsperrungVorMag(ventil.DisplayName));

                            var message = MessageFactory.CreateMessage(exception, MessageLevel.Error);

                            messages.Add(message);
                        }
                    }
                }
            }

            return messages;
        }
    }
}
