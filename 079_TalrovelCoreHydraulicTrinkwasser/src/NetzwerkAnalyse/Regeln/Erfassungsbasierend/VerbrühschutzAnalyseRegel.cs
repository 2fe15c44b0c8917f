/*
 * Collects the mixing consumers on the supplied pipe sections whose features mark scalding
 * protection as relevant. It then reports them in two coloured groups: red for consumers without
 * scalding protection, green for those with it.
 */
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Erfassungsbasierend
{
    internal class VerbrühschutzAnalyseRegel : ErfassungsAnalyseRegel
    {
        public VerbrühschutzAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken, Func<IImmutableOptions> optionsGetter) 
            : base(Resources.VerbrühschutzAnalyseRegel_Verbrühungsschutz, Resources.VerbrühschutzAnalyseRegel_Verbrühungsschutz_ToolTip, getTeilstrecken, optionsGetter)
        {
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // A consumer fitted on several sections appears once per section after SelectMany, and
            // Distinct removes these repeats by default equality. ToArray takes a snapshot so both
            // groups below filter the same set.
            var alleVerbraucher = GetTeilstrecken()
                .SelectMany(ts => ts.Bauteile.OfType<IMischVerbraucher>()
                .Where(v => v.Merkmale.IstVerbrühschutzRelevantFürVerbraucher)).Distinct().ToArray();

            // Each consumer falls into exactly one of the two items, because the same flag is
            // tested negated and plain. ObjectIds are deferred Select queries over the array.
            return new RohrnetzAnalyseResult
            {
                Items = new AnalyseErgebnisItem[]
                {
                    new AnalyseErgebnisItem { Color = Colors.Red, Name = Resources.VerbrühschutzAnalyseRegel_Ohne_Verbrühungsschutz, ObjectIds = alleVerbraucher.Where(v=>!v.Merkmale.HatVerbrühschutz).Select(v=>v.ObjectId)},
                    new AnalyseErgebnisItem { Color = Colors.Green, Name = Resources.VerbrühschutzAnalyseRegel_Mit_Verbrühungsschutz, ObjectIds = alleVerbraucher.Where(v=>v.Merkmale.HatVerbrühschutz).Select(v=>v.ObjectId)},
                }
            };
        }
    }
}
