/*
 * Produces one analysis item per hydraulic network of a heating design result, named by its
 * running number and pump component id. Each item marks the components on the parts that belong to
 * that network alone. Execute flattens all networks and maps each one to the parts of its
 * circulation circuits. It then asks GetObjectIdsFürNetz for each network's ids and spreads a
 * colour gradient over the items.
 */
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    internal class HydraulischesNetzAnalyseRegel : ErgebnisAnalyseRegel
    {
        public HydraulischesNetzAnalyseRegel(IHeizungsAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter) : base(
                Heizung.Properties.Resources.HydraulischesNetzAnalyseRegel_Name,
                Heizung.Properties.Resources.HydraulischesNetzAnalyseRegel_Name_ToolTip,
                auslegungsErgebnis,
                optionsGetter)
        {
        }

        public override RohrnetzAnalyseResult Execute()
        {
            if (!(AuslegungsErgebnis is IHeizungsAuslegungsErgebnis heizungsErgebnis))
                return new RohrnetzAnalyseResult();

            List<AnalyseErgebnisItem> analyseItems = new List<AnalyseErgebnisItem>();
            IHydraulischesNetz[] hydarulischeNetze = heizungsErgebnis.ThermischeVerteilsysteme.SelectMany(v=>v.HydraulischeNetze).ToArray();

            // ToDictionary keys by network, so the same network listed twice would throw; the map
            // is built once and shared by every GetObjectIdsFürNetz call.
            Dictionary<IHydraulischesNetz, IEnumerable<FluidTeilstrecke>> teilstreckenNetzZuordnung = 
                hydarulischeNetze.ToDictionary(n=>n, n=>n.ZirkulationsKreise.SelectMany(zk=>zk.Teilstrecken));

            foreach (var hydraulischesNetz in hydarulischeNetze)
            {
                analyseItems.Add(new AnalyseErgebnisItem()
                {
                    Name = string.Format("{0} - {1}", hydraulischesNetz.LaufendeNummer, hydraulischesNetz.Pumpe.BauteilId),
                    ObjectIds = GetObjectIdsFürNetz(teilstreckenNetzZuordnung, hydraulischesNetz)
                });
            }

            BerechneFarbverlauf(analyseItems.ToArray(), StartFarbe, EndFarbe);

            return new RohrnetzAnalyseResult()
            {
                Items = analyseItems.ToArray()
            };
        }

        private string[] GetObjectIdsFürNetz(Dictionary<IHydraulischesNetz, IEnumerable<FluidTeilstrecke>> teilstreckenNetzZuordnung, IHydraulischesNetz hydraulischesNetz)
        {
            List<string> result = new List<string>();

            foreach (var teilstrecke in hydraulischesNetz.ZirkulationsKreise.SelectMany(zk => zk.Teilstrecken))
            {
                // Collects every network whose circuits contain this part, scanning the whole map
                // for each part.
                var netze = teilstreckenNetzZuordnung.Where(kv=>kv.Value.Contains(teilstrecke)).Select(kv=>kv.Key).ToArray();
                // Parts shared with another network are left out, so a part lying on two networks
                // is marked for neither of them.
                if (netze.Length == 1 && netze.Single() == hydraulischesNetz)
                {
                    result.AddRange(teilstrecke.Bauteile.Select(b => b.ObjectId));
                }
            }

            return result.ToArray();
        }
    }
}
