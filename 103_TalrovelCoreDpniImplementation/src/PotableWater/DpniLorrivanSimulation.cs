/*
 * Exports the potable-water design result for the hydraulic network simulation. Save reads the
 * design result, technical data, materials, norm flow rates and options from the potable-water
 * object at call time, so later changes to it are included. It builds a converter from them and
 * serializes the converter's export to the given file.
 */
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Hydraulic.Lorrivan;

namespace Talrovel.Core.Dpni.Implementation.PotableWater
{
    public class DpniLorrivanSimulation : ILorrivanSimulation
    {
        private readonly DpniPotableWater _dpniPotableWater;

        public DpniLorrivanSimulation(DpniPotableWater dpniPotableWater)
        {
            _dpniPotableWater = dpniPotableWater;
        }

        public void Save(string filename)
        {
            var converter = new LorrivanSimulationConverter(
                _dpniPotableWater.AuslegungsErgebnis,
                _dpniPotableWater.DpniProductData.ProductData.TechnischeDatenRepository,
                _dpniPotableWater.DpniProductData.MaterialRepository,
                _dpniPotableWater.NormVolumenstromRepository,
                _dpniPotableWater.TrinkwasserOptions
            );
            Talrovel.Lorrivan.Simulation.Network.Persistence.LorrivanNetworkSerializer.Serialize(converter.Export(), filename);
        }
    }
}
