using System.Collections.Generic;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.KTS.Contracts.Result
{
    /// <summary>
    /// Pump curve of a fresh-water station as the product data deliver it: flow and head points,
    /// which PumpenKennlinieExtensions turns into a spline.
    /// </summary>
    public class KtsPumpenKennlinie
    {
        public KtsPumpenKennlinie(IEnumerable<WertePaar> stützpunkte)
        {
            Stützpunkte = stützpunkte;
        }

        public IEnumerable<WertePaar> Stützpunkte { get; }
    }
}
