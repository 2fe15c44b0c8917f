/*
 * Models a Dea product with one geometry connection and a DeaRegelung setting. It is a PumpBase
 * built with the Pmax operating mode, reports the Deas category, and passes its single connection
 * to the base through GetGeometrieAnschlussDaten.
 */
using System;
using System.Collections.Generic;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.PumpProviders.Model
{
    [Serializable]
    public class Dea : PumpBase, IDea, IPMinPMaxSetAblePump
    {
        /// <summary>
        /// Erzeugt einen Eintrag für eine Dea.
        /// </summary>
        public Dea() : base(AvailablePumpOperatingModes.Pmax)
        {
        }

        public override ProductCategory ProductCategory => ProductCategory.Deas;

        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            // The connection is wrapped in a one-element array as it stands, so the sequence
            // always has exactly one entry.
            return new[] { Anschluss };
        }

        public DeaRegelung Regelung { get; set; }

        public IGeometrieAnschlussDaten Anschluss { get; set; }
    }
}
