/*
 * Walks pressure zones from every zone with no predecessor down the chain of successor zones. For
 * each outlet it sums the volume of non-circulating pipe sections of one medium and stores the
 * result on the outlet flow paths of the last zone reached. The public method starts one cold
 * water pass and one hot water pass per root zone. The private method recurses, carrying the
 * summed volume and a flag: once a circulating cold section is met, only cold sections after it
 * count and the carried volume is dropped. The extension method picks the successor zone that is
 * fed by the outlet's pressure regulator.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Nachbereitung
{
    internal class BerechneNichtZirkulierendesVolumenRegel
    {
        /// <summary>
        /// Only zones without predecessors start a pass, and successors are reached by recursion.
        /// Grouping by zone gives one pass per medium even when a root zone holds several flow
        /// paths.
        /// </summary>
        public void BerechneNichtZirkulierendesVolumen(IPwcPwhEntnahmeFließweg[] alleEntnahmeFließwege)
        {
            foreach (var druckstufeMitMedien in alleEntnahmeFließwege.Where(fw => !fw.Druckstufe.Vorgänger.Any()).GroupBy(fw => fw.Druckstufe).ToArray())
            {
                // Cold water starts with the flag set, so that a circulating section met later
                // resets the count. Hot water never reads the flag and always counts every
                // non-circulating section.
                BerechneNichtZirkulierendesVolumen(druckstufeMitMedien.Key, Volumen.Zero, Medium.Trinkwasser, true);
                BerechneNichtZirkulierendesVolumen(druckstufeMitMedien.Key, Volumen.Zero, Medium.PWH, false);
            }
        }

        void BerechneNichtZirkulierendesVolumen(IDruckstufe druckstufe, Volumen nichtZirkulierendesVolumenVonVorgängerDruckstufe, Medium medium, bool ignoriereNichtZirkulierendePwcTeilstrecken)
        {
            // Flow paths are grouped per consumer. The first path of a group stands for the whole
            // group in the medium check and in the successor lookup.
            foreach (var entnahmeGrouping in druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>().GroupBy(fw => fw.GetVerbraucher()).ToArray())
            {
                // These are copied per group, so a reset caused by one consumer does not change
                // the flag or the carried volume for the other consumers of this zone.
                var ignoriereNichtZirkulierende = ignoriereNichtZirkulierendePwcTeilstrecken;
                var vorgängerVolumen = nichtZirkulierendesVolumenVonVorgängerDruckstufe;
                Volumen nichtZirkulierendesPwcVolumenDieserDruckstufe;

                var startFließweg = entnahmeGrouping.First();

                if (startFließweg.Medium == medium)
                {
                    List<TrinkwasserTeilstrecke> nichtZirkulierendeTeilstrecken;

                    // Hot water, and cold water after an earlier zone has cleared the flag, counts
                    // every distinct non-circulating section of the medium across the group's
                    // paths.
                    if (medium != Medium.Trinkwasser || !ignoriereNichtZirkulierende)
                    {
                        nichtZirkulierendeTeilstrecken = entnahmeGrouping
                            .SelectMany(grouping => grouping.Teilstrecken
                                .Where(ts => ts.Medium == medium && ts.IstZirkulierend == false)).Distinct()
                            .ToList();
                    }
                    else
                    {
                        nichtZirkulierendeTeilstrecken = new List<TrinkwasserTeilstrecke>();

                        // Sections are read in path order, and nothing is collected before the
                        // first circulating cold section. That section sets the carried volume to
                        // zero and clears the flag. Every later non-circulating cold section is
                        // then collected once.
                        foreach (var fw in entnahmeGrouping)
                        {
                            var resetIgnore = false;
                            foreach (var fwTeilstrecke in fw.Teilstrecken)
                            {
                                if (fwTeilstrecke.Medium != Medium.Trinkwasser)
                                {
                                    continue;
                                }

                                if (resetIgnore && !fwTeilstrecke.IstZirkulierend)
                                {
                                    if (!nichtZirkulierendeTeilstrecken.Contains(fwTeilstrecke))
                                    {
                                        nichtZirkulierendeTeilstrecken.Add(fwTeilstrecke);
                                    }
                                }
                                else if (!resetIgnore && fwTeilstrecke.IstZirkulierend)
                                {
                                    resetIgnore = true;
                                    ignoriereNichtZirkulierende = false;
                                    vorgängerVolumen = Volumen.Zero;
                                }
                            }
                        }

                        // No path of the group had a circulating cold section, so all
                        // non-circulating cold sections are counted after all.
                        if (ignoriereNichtZirkulierende)
                        {
                            nichtZirkulierendeTeilstrecken = entnahmeGrouping
                                .SelectMany(grouping => grouping.Teilstrecken
                                    .Where(ts => ts.Medium == medium && ts.IstZirkulierend == false)).Distinct()
                                .ToList();
                        }
                    }

                    // Volume is length times inner cross-section. For example, a 10 m section with
                    // a 0.0002 m² cross-section adds 0.002 m³.
                    nichtZirkulierendesPwcVolumenDieserDruckstufe = nichtZirkulierendeTeilstrecken
                        .Sum(teilstrecke => teilstrecke.Länge * teilstrecke.Rohr.Innendurchmesser.Querschnitt);
                }
                else
                {
                    nichtZirkulierendesPwcVolumenDieserDruckstufe = Volumen.Zero;
                }

                var nachfolgerDruckstufe = startFließweg.TryGetNachfolgerDruckstufe();

                // At the last zone of the chain, every path of the group receives the carried
                // volume plus this zone's volume.
                if (nachfolgerDruckstufe == null)
                {
                    if (startFließweg.Medium == medium)
                    {
                        foreach (var fl in entnahmeGrouping)
                        {
                            fl.NichtZirkulierendesPwcPwhVolumen =
                                vorgängerVolumen +
                                nichtZirkulierendesPwcVolumenDieserDruckstufe;
                        }
                    }
                    continue;
                }

                if (startFließweg.Medium == medium)
                {
                    // A path that leads on into a successor zone gets zero here, and only the
                    // group's first path is set.
                    startFließweg.NichtZirkulierendesPwcPwhVolumen = Volumen.Zero;
                }

                // The recursion also runs when the medium does not match, passing the carried
                // volume on unchanged so that outlets further down still receive it.
                BerechneNichtZirkulierendesVolumen(nachfolgerDruckstufe,
                    vorgängerVolumen + nichtZirkulierendesPwcVolumenDieserDruckstufe, medium, ignoriereNichtZirkulierende);
            }
        }
    }

    public static class PwcPwhEntnahmeFließwegExtensions
    {
        /// <summary>
        /// Returns null when the zone has no successors or when the consumer is not a
        /// pressure-regulation consumer. Otherwise it returns the first successor whose start
        /// component lists this consumer.
        /// </summary>
        public static IDruckstufe TryGetNachfolgerDruckstufe(this IPwcPwhEntnahmeFließweg entnahmeFließweg)
        {
            var druckstufe = entnahmeFließweg.Druckstufe.Nachfolger.ToArray();
            if (!druckstufe.Any()) return null;

            var verbraucher = entnahmeFließweg.GetVerbraucher() as IDruckRegulierungsVerbraucher;
            if (verbraucher == null) return null;

            return druckstufe
                .Select(nachfolger => new
                {
                    nachfolger,
                    druckRegulierungsEinheit = (IDruckRegulierungsEinheit)nachfolger.StartBauteil.HauptBauteil
                })
                .Where(a => a.druckRegulierungsEinheit.Verbraucher.Contains(verbraucher))
                .Select(a => a.nachfolger)
                .FirstOrDefault();
        }
    }
}
