/*
 * Immutable named record of a circulation system's total volume, flushed volume and circulating
 * pipe network content, all set once in the constructor and read-only afterwards.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Implementation
{
    public class CirculationSystemResult
    {
        public string Name { get; }
        public Volumen TotalVolume { get; }
        public Volumen FlushedVolume { get; }

        public Volumen RohrnetzinhaltZirkulierend { get; }

        public CirculationSystemResult(string name, Volumen totalVolume, Volumen flushedVolume, Volumen rohrnetzinhaltZirkulierend)
        {
            Name = name;
            TotalVolume = totalVolume;
            FlushedVolume = flushedVolume;
            RohrnetzinhaltZirkulierend = rohrnetzinhaltZirkulierend;
        }
    }
}
