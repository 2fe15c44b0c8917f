/*
 * For every pressure drainage system, this code computes the internal pressure of each pipe
 * segment. It first clears the pressure on all segments, then walks each flow path from its roof
 * drain in flow direction, adding up the segments' pressure losses. Each segment's pressure is the
 * height-based pressure between the roof drain and the segment outlet, minus the losses summed so
 * far. A segment shared by several paths keeps the value from the first path that reaches it, so
 * the order of the flow paths decides shared values.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal class InnenDruckBerechnungsRegel
    {
        public void Execute(IEnumerable<IAbwassersystem> abwassersysteme)
        {
            // The Cast below throws if a flow path of a pressure drainage system does not
            // implement IDruckentwässerungsFließweg.
            foreach (var abwassersystem in abwassersysteme.ToArray().Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Druckentwässerung))
            {
                Execute(abwassersystem.Fließwege.Cast<IDruckentwässerungsFließweg>());
            }
        }

        private void Execute(IEnumerable<IDruckentwässerungsFließweg> fließwege)
        {
            var fließwegeArray = fließwege.ToArray();

            // Alle Innendrücke zurücksetzen
            foreach (var teilstrecke in fließwegeArray.SelectMany(fw => fw.Teilstrecken).Distinct())
            {
                // The reset is needed because the null check below is the only thing that stops a
                // shared segment from being written twice in this run.
                teilstrecke.InnenDruck = null;
            }

            foreach (var fließweg in fließwegeArray)
            {
                var dachablaufGeodHöhe = DruckentwässerungsFließweg.BerechneGeodätischeHöheVonDachablauf(fließweg.DachAblauf);
                var druckverlust = DruckVerlust.Zero;
                foreach (var teilstrecke in fließweg.TeilstreckenInFließrichtung.Cast<DruckentwässerungsTeilstrecke>())
                {
                    var druckverlust1 = teilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten().GetDruckVerlust();
                    // The loss is added before the assignment, so it includes this segment's own
                    // loss. For example, a drain at 10 m, an outlet at 4 m and losses of 50 and 30
                    // hPa give the second segment FromHeight(6 m) minus 80 hPa.
                    druckverlust += druckverlust1;

                    // The loss still accumulates for segments already set by an earlier path, so
                    // the downstream segments of this path see the full loss.
                    if (teilstrecke.InnenDruck == null)
                    {
                        var geodHöheDer1 = DruckentwässerungsFließweg.BerechneGeodätischeHöheVonTeilstreckenAusgang(teilstrecke);
                        var druck1 = Druck.FromHeight(dachablaufGeodHöhe - geodHöheDer1);
                        teilstrecke.InnenDruck = druck1 - druckverlust;
                    }
                }
            }
        }
    }
}
