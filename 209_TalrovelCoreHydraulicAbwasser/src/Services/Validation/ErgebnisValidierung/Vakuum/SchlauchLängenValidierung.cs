/*
 * Checks the hose lengths in vacuum drainage networks. Flow paths are grouped first by their
 * vacuum pump and then by their condensate collection tank, and paths without a tank are left out.
 * For each tank, the lengths of the distinct Abwasser-type sections are summed. The sum is
 * compared with the maximum hose length that the tank gives for the pump product, and any excess
 * becomes a FatalOrFailure message.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using System.Collections.Generic;
using System.Linq;

#nullable enable

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.Vakuum
{
    /// <summary>
    /// Validiert vorhandene Schlauchlängen der Teilstrecken zu vorgegebener Maximallänge.
    /// </summary>
    internal class SchlauchLängenValidierung
        : ServiceRule,
              IAbwasserResultValidationRule
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SchlauchLängenValidierung()
            : base("Vakuumrohrnetz-Schlauchlängenvalidierung", "Validiert die Längen der Schläuche in Vakuum-Rohrnetzen")
        {
            Priority = 10;
        }

        /// <inheritdoc/>
        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            // Messages are gathered into a list, so the whole check runs when Execute is called
            // and not during enumeration.
            var fehler = new List<IMessage>();

            // GroupBy accepts a null key, so paths without a pump form their own group. That group
            // is handled further down by the null product check.
            var vakuumPumpenFließwegeGruppen = auslegungsErgebnis.Fließwege.OfType<IVakuumFließweg>()
                                                                    .ToArray()
                                                                    .GroupBy(fw => fw.TryGetVakuumPumpe());

            foreach (var pumpenFließwegGruppe in vakuumPumpenFließwegeGruppen)
            {
                fehler.AddRange(ValidiereSchlauchLängenVonPumpenFließwege(pumpenFließwegGruppe.Key, pumpenFließwegGruppe.ToArray()));
            }

            return fehler;
        }

        private IEnumerable<IMessage> ValidiereSchlauchLängenVonPumpenFließwege(VakuumPumpe vakuumPumpe, IVakuumFließweg[] fließwegeVonPumpe)
        {
            var fehlerMeldungen = new List<IMessage>();

            // Paths without a tank are removed before grouping, so no group has a null tank.
            var fließwegeProSammeltank = fließwegeVonPumpe.Where(fw => fw.TryGetKondensatSammeltank() != null)
                                                        .GroupBy(fw => fw.TryGetKondensatSammeltank());

            foreach (var fließwegSammeltankGruppe in fließwegeProSammeltank)
            {
                // Distinct counts a section shared by several paths of the same tank only once.
                // Only sections of type Abwasser go into the sum.
                var teilstreckenDesPumpenStrangs = fließwegSammeltankGruppe.SelectMany(fw => fw.Teilstrecken)
                                                                            .Distinct()
                                                                            .Where(ts => ts.Merkmale.TeilstreckenTyp ==
                                                                                        Teilstrecken.TeilstreckenTyp.Abwasser)
                                                                            .ToArray();

                var sammeltank = fließwegSammeltankGruppe.Key;

                // For the group without a pump, this passes null. ValidiereMaxSchlauchLänge then
                // returns no message for it.
                var fehlerMeldung = ValidiereMaxSchlauchLänge(teilstreckenDesPumpenStrangs, sammeltank, vakuumPumpe?.Produkt!);
                if (fehlerMeldung is not null)
                {
                    fehlerMeldungen.Add(fehlerMeldung);
                }
            }

            return fehlerMeldungen;
        }

        /// <summary>
        /// Validiert die maximale Schlauchlänge.
        /// </summary>
        /// <param name="einzelanschlussleitungen"><see cref="Abwasser.Bauteile.Teilstrecken.AbwasserTeilstrecke"/> mit Typ <see cref="Teilstrecken.TeilstreckenTyp.Abwasser"/>, die nicht in der <see cref="Core.Hydraulic.Abwasser.Bauteile.Teilstrecken.RohrTeilstrecken.FallrohrTeilstrecke"/> sind.</param>
        /// <param name="sammeltank">Betrachteter Sammeltank.</param>
        /// <param name="pumpenProdukt">Produkt der Vakuumpumpe.</param>
        internal IMessage? ValidiereMaxSchlauchLänge(Bauteile.Teilstrecken.AbwasserTeilstrecke[] einzelanschlussleitungen,
                                                    Bauteile.KomplexeBauteile.Sammeltank.KondensatSammeltank sammeltank,
                                                    Talrovel.Material.TechnicalData.Pumpen.IVacuumPump pumpenProdukt)
        {
            if (pumpenProdukt is null)
            {
                return null;
            }

            var summeLängeSchlauchstücke = einzelanschlussleitungen.Sum(ts => ts.Länge);
            // If the tank gives no maximum, C# lifted comparison makes the test below false, so no
            // message is produced.
            var maximaleSchlauchlänge = sammeltank.TryGetMaximaleSchlauchlänge(pumpenProdukt);

            // For example, sections of 4 m and 3.5 m sum to 7.5 m. Against a maximum of 7 m, a
            // message is created, while a sum of exactly 7 m passes.
            if (summeLängeSchlauchstücke > maximaleSchlauchlänge)
            {
                // The text shows the pump's product name, the tank's suction-side height
                // difference, the maximum and the measured sum, all in metres. The message is
                // attached to every summed section.
                return MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(einzelanschlussleitungen, Talrovel.Messages.Services.DitaTextFactory.AW_VAC_MaxSummeSchlauchLaengen(pumpenProdukt.Produktname, sammeltank.DeltaHSaugseite.GetGlobalDisplayStringInM(), maximaleSchlauchlänge.Value.GetGlobalDisplayStringInM(), summeLängeSchlauchstücke.GetGlobalDisplayStringInM())),
                    MessageLevel.FatalOrFailure);
            }

            return null;
        }
    }
}
