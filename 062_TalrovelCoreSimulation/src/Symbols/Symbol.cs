/*
 * Base for symbols placed in a section. It resolves the product from the object's DatanormLink and
 * takes its Id from the product description. It also forwards the simulation core's
 * SimulatedStateChanged event to the overridable SimulationsChanged.
 */
using System.ComponentModel;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Network;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Simulation.Symbols
{
    public class Symbol : SimulationObject
    {
        /// <summary>
        /// A null section passes null repositories to the base and skips the event subscription.
        /// SetProdukt is virtual and runs here, so a derived override executes before the derived
        /// constructor body.
        /// </summary>
        protected Symbol(Section section, symbol model = null) : base(section?.SimulationCore.MaterialRepository, section?.SimulationCore.ManufacturerRepository, model)
        {
            Section = section;
            if (DatanormLink != DatanormLink.Empty)
            {
                SetProdukt();
            }

            if (Produkt != null)
            {
                Id = Produkt.Beschreibung;

            }

            if (section != null)
            {
                section.SimulationCore.SimulatedStateChanged += SimulationCore_SimulatedStateChanged;
            }
        }

        public string ProductName => Produkt?.Produktname;

        [Browsable(false)]
        public Section Section { get; private set; }

        protected IProdukt Produkt { get; set; }

        public override void Assign(SimulationObject simulationObject)
        {
            base.Assign(simulationObject);

            // With no section, no modification is reported.
            Section?.SimulationCore.Modified();
            var symbol = simulationObject as Symbol;
            // Only a Symbol source carries product data; any other SimulationObject makes symbol null.
            if (symbol != null)
            {
                Produkt = symbol.Produkt;
                Oks = symbol.Oks;
            }
        }

        protected virtual void SetProdukt()
        {
            // Null when the symbol has no section.
            Produkt = Section?.SimulationCore.ProductData.TechnischeDatenRepository.GetProdukt<IProdukt>(DatanormLink);
        }

        private void SimulationCore_SimulatedStateChanged(object sender, System.EventArgs e)
        {
            SimulationsChanged();
        }

        protected virtual void SimulationsChanged()
        {
        }
    }
}
