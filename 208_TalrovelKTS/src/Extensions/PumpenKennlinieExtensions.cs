using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.KTS.Contracts.Result;

namespace Talrovel.KTS.Extensions
{
    public static class PumpenKennlinieExtensions
    {
        /// <summary>
        /// Berechne die eingestellte Druckhöhe der Kennlinie.
        /// </summary>
        /// <param name="pumpenKennlinie">Die Pumpenennlinie auf der Druckhöhe zu ermitteln ist.</param>
        /// <param name="volumenstrom">Volumenstrom an dem der Druck ermittelt werden soll.</param>
        /// <returns>Druck am geforderten Volumenstrom.</returns>
        public static Druck GetFörderHöheBeiVolumenstrom(this KtsPumpenKennlinie pumpenKennlinie, Volumenstrom volumenstrom)
        {
            // Interpoliere den Druck an dem Volumenstrom.
            var splineKennlinie = pumpenKennlinie.GetSplineKennlinie();
            return new Druck(splineKennlinie.ErzeugendeFunktion(volumenstrom.InM3ProSec));
        }

        public static SplineKennlinie GetSplineKennlinie(this KtsPumpenKennlinie ktsPumpenKennlinie)
        {
            return new SplineKennlinie(ktsPumpenKennlinie.Stützpunkte);
        }
    }
}
