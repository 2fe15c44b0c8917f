/*
 * Pairs a merged part with the source parts whose quantities it sums, as produced when a parts
 * list is accumulated.
 */
using System.Collections.Generic;

namespace Talrovel.Common.Partslist.Model
{
    public class KumulierteStücke
    {
        public KumulierteStücke(IEnumerable<Stück> unterStücke, Stück stück)
        {
            UnterStücke = unterStücke;
            Stück = stück;
        }

        public Stück Stück { get; }

        public IEnumerable<Stück> UnterStücke { get; }

        public IEnumerable<CadObjectLink> CadObjectLinks { get; }
    }
}
