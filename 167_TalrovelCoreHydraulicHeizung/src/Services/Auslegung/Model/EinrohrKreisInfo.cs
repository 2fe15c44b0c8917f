/*
 * Walks a one-pipe (Einrohr) heating circuit segment by segment, starting at its first segment,
 * and records one EinrohrVerbraucherInfo per consumer branch it meets along the ring. The
 * constructor follows unbranched chains. At each branch node it takes the Einrohr continuation
 * plus one supply-medium branch to the consumer. It then reads the consumer's valve, the consumer
 * itself and its return segment before walking on. The walk ends at the first node without an
 * Einrohr continuation. The last collected segment is then searched for a flow regulator.
 */
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model
{
    public class EinrohrKreisInfo
    {
        #region Constructors
        public EinrohrKreisInfo(Teilstrecke ersteEinrohrKreisTeilstrecke)
        {
            // The walk only works from an Einrohr segment, so any other medium is rejected before
            // any state is set.
            if (ersteEinrohrKreisTeilstrecke.Medium != Medium.EinrohrLeitung)
            {
                throw new ArgumentException($"Invalid Medium: '{ersteEinrohrKreisTeilstrecke.Medium}'");
            }

            ErsteEinrohrKreisTeilstrecke = ersteEinrohrKreisTeilstrecke;

            var verbraucherInfoList = new List<EinrohrVerbraucherInfo>();
            // The start segment seeds the list so that the Except call below can exclude it, which
            // keeps the walk moving away from it.
            var einrohrTeilstreckenVorVentil = new List<Teilstrecke> { ersteEinrohrKreisTeilstrecke }; 
            var vorlaufTeilstrecken = ersteEinrohrKreisTeilstrecke
                .GetAusgangsKnoten()
                .Teilstrecken
                .Except(new[] { einrohrTeilstreckenVorVentil.Single() })
                .ToArray();

            // Collects unbranched segments; it stops at the first node with zero or several other
            // segments, where a consumer branch is expected.
            while (vorlaufTeilstrecken.Length == 1)
            {
                var vorlaufTeilstrecke = vorlaufTeilstrecken.Single();
                einrohrTeilstreckenVorVentil.Add(vorlaufTeilstrecke);
                vorlaufTeilstrecken = vorlaufTeilstrecke.GetAusgangsKnoten().Teilstrecken.Except(new[] { vorlaufTeilstrecke }).ToArray();
            }

            Teilstrecke lastRcklaufTS = null;
            Teilstrecke letzteEinrohrTs;
            do
            {
                // Repeats until the current branch set holds no Einrohr segment; if the first node
                // has none, VerbraucherInfos stays empty and EinrohrVolumenstromRegler stays null.
                letzteEinrohrTs = vorlaufTeilstrecken.FirstOrDefault(ts => ts.Medium == Medium.EinrohrLeitung);
                if (letzteEinrohrTs != null)
                {
                    // This is the supply-medium branch leading to the consumer; without one the
                    // Einrohr segment counts as wrongly connected.
                    var rücklaufBauteilVorEinrohrVentil = vorlaufTeilstrecken.FirstOrDefault(ts => ts.Medium.IstVorlaufMedium());

                    if (rücklaufBauteilVorEinrohrVentil == null)
                    {
                        throw new InvalidTeilstreckenException(letzteEinrohrTs, DitaText.Create_Deprecated("Falsch angeschlossene Einrohr-Teilstrecke", "MSG_FalschAngeschlosseneEinrohrTs"));
                    }

                    // SingleOrDefault yields null when the segment carries no EinrohrVentil and
                    // throws when it carries more than one.
                    var ventil = rücklaufBauteilVorEinrohrVentil.Einbauteile.Where(e => e.HauptBauteil is EinrohrVentil).Select(e => e.HauptBauteil as EinrohrVentil).SingleOrDefault();
                    var verbraucher = rücklaufBauteilVorEinrohrVentil.TryGetVerbraucher();

                    // The consumer's outgoing node must hold exactly one return-medium segment;
                    // none raises the domain exception below.
                    var verbraucherRücklaufTs = rücklaufBauteilVorEinrohrVentil.GetAusgangsKnoten().Teilstrecken.SingleOrDefault(ts => ts.Medium.IstRücklaufMedium());
                    if (verbraucherRücklaufTs == null)
                    {
                        throw new InvalidTeilstreckenException(rücklaufBauteilVorEinrohrVentil, DitaText.Create_Deprecated("Zwischen Einrohrventil und Heizkörper darf es nur genau eine Vorlauf- und eine Rücklauf-Teilstrecke geben.", "MSG_EinrohrVentilNur1VlUnd1Rl"));
                    }

                    var ventilTeilstrecke = letzteEinrohrTs.GetAusgangsKnoten().Teilstrecken.Except(new[] { letzteEinrohrTs }).SingleOrDefault(ts => ts.Medium == Medium.EinrohrLeitung);

                    var rücklaufTeilstreckenNachVentil = new List<Teilstrecke> { ventilTeilstrecke };

                    vorlaufTeilstrecken = ventilTeilstrecke.GetAusgangsKnoten().Teilstrecken.Except(new[] { ventilTeilstrecke }).ToArray();

                    // Gathers the ring segments after the branch until the next branching node or
                    // a non-Einrohr segment.
                    while (vorlaufTeilstrecken.Length == 1 && vorlaufTeilstrecken.Single().Medium == Medium.EinrohrLeitung)
                    {
                        var vorlaufTeilstrecke = vorlaufTeilstrecken.Single();
                        rücklaufTeilstreckenNachVentil.Add(vorlaufTeilstrecke);
                        vorlaufTeilstrecken = vorlaufTeilstrecke.GetAusgangsKnoten().Teilstrecken.Except(new[] { vorlaufTeilstrecke }).ToArray();
                    }
                    
                    // VentilTeilstrecke receives letzteEinrohrTs, the Einrohr segment ending at
                    // the branch node, and not the local ventilTeilstrecke.
                    var verbraucherInfo = new EinrohrVerbraucherInfo(verbraucher, ventil, rücklaufBauteilVorEinrohrVentil, verbraucherRücklaufTs, einrohrTeilstreckenVorVentil.ToArray(), rücklaufTeilstreckenNachVentil.ToArray(), letzteEinrohrTs);
                    verbraucherInfoList.Add(verbraucherInfo);
                    // The segments after this consumer become the segments before the next one, so
                    // a stretch between two consumers appears in both infos.
                    einrohrTeilstreckenVorVentil = rücklaufTeilstreckenNachVentil;
                    lastRcklaufTS = rücklaufTeilstreckenNachVentil.Last();
                }


            } while (letzteEinrohrTs != null);

            if (lastRcklaufTS != null)
            {
                EinrohrVolumenstromRegler = lastRcklaufTS.Bauteile.OfType<EinrohrVolumenstromRegler>().SingleOrDefault();
            }

            VerbraucherInfos = verbraucherInfoList.ToArray();
        }
        #endregion Constructors

        #region Public Properties

        public EinrohrVerbraucherInfo[] VerbraucherInfos { get; private set; }
        /// <summary>
        /// Massenstrom and Leistung are not set by the constructor and keep their defaults until
        /// assigned.
        /// </summary>
        public Massenstrom Massenstrom { get; set; }
        public Leistung Leistung { get; set; }

        public Teilstrecke ErsteEinrohrKreisTeilstrecke { get; }
        public EinrohrVolumenstromRegler EinrohrVolumenstromRegler { get; }
        #endregion Public Properties

    }
}
