/*
 * Builds one analysis item per hydraulic section of a heating design result. Each item is labelled
 * with a hierarchical number and the section's pressure loss, and points at the object ids of all
 * components on the section's parts. Execute walks the result's distribution systems, then each
 * system's hydraulic networks, then the sections stored for that network in the section
 * dictionary. Finally it spreads a colour gradient across the items and returns them.
 */
using Talrovel.Core.Hydraulic.Heizung.Properties;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.Ergebnis;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    internal class HydraulikAbschnittAnalyseRegel : ErgebnisAnalyseRegel
    {
        public HydraulikAbschnittAnalyseRegel(IHeizungsAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(
                Resources.HydraulikAbschnittAnalyseRegel_Hydraulische_Abschnitte,
                Resources.HydraulikAbschnittAnalyseRegel_Hydraulische_Abschnitte_ToolTip,
                auslegungsErgebnis,
                optionsGetter)
        {
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // Any result that is not a heating design result yields an empty analysis result
            // rather than an error.
            if (!(AuslegungsErgebnis is IHeizungsAuslegungsErgebnis heizungsErgebnis))
                return new RohrnetzAnalyseResult();

            var abschnitteDict = heizungsErgebnis.HydraulischeAbschnittsErgebnisse.HydraulischeAbschnitteDict;

            var abschnittsItems = new List<AnalyseErgebnisItem>();

            int verteilungsystemId = 0;
            foreach (var verteilungsSystem in heizungsErgebnis.ThermischeVerteilsysteme)
            {
                verteilungsystemId++;

                int netzId = 0;
                foreach (var netz in verteilungsSystem.HydraulischeNetze)
                {
                    // The counter moves before the dictionary lookup, so a network without
                    // sections still uses up its number; if the second network is skipped, the
                    // next one is still numbered 3.
                    netzId++;

                    if (!abschnitteDict.TryGetValue(netz, out var hydraulischeAbschnitte))
                        continue;

                    int abschnittId = 0;
                    foreach (var hydraulischesAbschnittsErgebnis in hydraulischeAbschnitte)
                    {
                        abschnittId++;

                        // The name joins the three counters and the formatted pressure loss: the
                        // third section of the second network in the first system reads "1.2.3 "
                        // followed by the hPa display string.
                        var abschnittItem = new AnalyseErgebnisItem()
                        {
                            Name = string.Format("{0}.{1}.{2} {3}", verteilungsystemId, netzId, abschnittId, DruckverlustHPaGlobalizer.Global.GetDisplayString(hydraulischesAbschnittsErgebnis.DruckVerlust)),
                            ObjectIds = hydraulischesAbschnittsErgebnis.Teilstrecken.SelectMany(t => t.Bauteile.Select(b => b.ObjectId))
                        };

                        abschnittsItems.Add(abschnittItem);
                    }
                }
            }

            // The gradient runs from StartFarbe to EndFarbe over the items in numbering order.
            BerechneFarbverlauf(abschnittsItems.ToArray(), StartFarbe, EndFarbe);

            return new RohrnetzAnalyseResult()
            {
                Items = abschnittsItems.ToArray()
            };
        }
    }
}
