/*
 * Wraps a spline curve through pump points given as flow in m³/s and pressure in Pa. It exposes
 * those points and returns the pressure at a given flow.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using System.Collections.Generic;

namespace Talrovel.KTS.Kennlinien
{
    public class PumpenKennlinie : SplineKennlinie
    {
        public IEnumerable<WertePaar> Stützpunkte { get; }

        public PumpenKennlinie(IEnumerable<WertePaar> stützpunkte) : base(stützpunkte)
        {
            Stützpunkte = stützpunkte;
        }

        public Druck GetFörderHöheBeiVolumenstrom(Volumenstrom volumenstrom)
        {
            return new Druck(ErzeugendeFunktion(volumenstrom.InM3ProSec));
        }
    }
}
