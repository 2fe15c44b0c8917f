/*
 * Mixes masses of water to a common temperature, weighting each temperature by its mass.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System.Linq;

namespace Talrovel.Lorrivan.Simulation.Tools.Temperature
{
    public class Mixer
    {
        public MassTemp Mix(params MassTemp[] mts)
        {
            // Folds from the right, so Mix(a, b, c) is Mix2(a, Mix2(b, c)); an empty array makes
            // mts[0] throw.
            if (mts.Length == 1)
                return mts[0];
            return Mix2(mts[0], Mix(mts.Skip(1)
                .ToArray()));
        }

        public MassTemp Mix2(MassTemp massTemp, MassTemp massTemp1)
        {
            if (massTemp.Masse == Masse.Zero)
                return massTemp1;
            if (massTemp1.Masse == Masse.Zero)
                return massTemp;
            // Example: 2 kg at 20 °C and 1 kg at 50 °C give 3 kg at (40 + 50) / 3 = 30 °C; the
            // zero-mass checks above keep two empty inputs from reaching the division.
            var m1 = massTemp.Masse.InKg;
            var m2 = massTemp1.Masse.InKg;
            return new MassTemp(Masse.FromKg(m1 + m2),
                Temperatur.FromGradC((MassTimesTemperature(massTemp) + MassTimesTemperature(massTemp1)) / (m1 + m2)));
        }

        internal static double MassTimesTemperature(MassTemp mt)
            => mt.Masse.InKg * mt.Temperatur.InGradC;
    }
}
