/*
 * Pump curve that interpolates head over flow with a spline and keeps the original support points
 * for later reading.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using System.Collections.Generic;

namespace Talrovel.KTS.Kennlinien
{
    public class PumpenKennlinie : SplineKennlinie
    {
        public PumpenKennlinie(IEnumerable<WertePaar> stützpunkte) : base(stützpunkte)
        {
            Stützpunkte = stützpunkte;
        }

        public IEnumerable<WertePaar> Stützpunkte { get; }
        /// <summary>
        /// Evaluates the spline at the flow in cubic metres per second, so the pressure comes out
        /// in the unit of the support points.
        /// </summary>
        public Druck GetFörderHöheBeiVolumenstrom(Volumenstrom volumenstrom)
        {
            return new Druck(this.ErzeugendeFunktion(volumenstrom.InM3ProSec));
        }
    }
}
