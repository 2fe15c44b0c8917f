/*
 * Pairs a mass with its temperature as the input and result of the mass-weighted mixing in Mixer.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Tools.Temperature
{
    public class MassTemp
    {
        public MassTemp(Masse masse, Temperatur temperatur)
        {
            Masse = masse;
            Temperatur = temperatur;
        }
        public Masse Masse { get; }
        public Temperatur Temperatur { get; }
    }
}
