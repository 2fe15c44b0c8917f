/*
 * Rain intensity tagged with the duration and return period it was read for. The second
 * constructor unpacks a Regenereignis, mapping WiederkehrZeitInJahren to Jährlichkeit; a null
 * event throws NullReferenceException there. There is no Equals override, so comparisons are by
 * reference.
 */
using System;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class RegenspendenInfo
    {
        public RegenspendenInfo(int regendauerInMinuten, int jährlichkeit, Regenspende regenspende)
        {
            RegendauerInMinuten = regendauerInMinuten;
            Jährlichkeit = jährlichkeit;
            Regenspende = regenspende;
        }

        public RegenspendenInfo(Regenereignis ereignis, Regenspende regenspende)
            : this(ereignis.RegendauerInMinuten, ereignis.WiederkehrZeitInJahren, regenspende)
        {
        }

        public int RegendauerInMinuten { get; }
        public int Jährlichkeit { get; }
        public Regenspende Regenspende { get; }

        public override string ToString()
        {
            // The intensity text comes from RegenspendenLtrProSekHaGlobalizer.Global. For example,
            // 15 minutes and 2 years start with "15 min, 2 Jahre: ".
            return $"{RegendauerInMinuten} min, {Jährlichkeit} Jahre: {RegenspendenLtrProSekHaGlobalizer.Global.GetDisplayString(Regenspende)}";
        }
    }
}
