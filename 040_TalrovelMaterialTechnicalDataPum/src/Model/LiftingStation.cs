using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.PumpProviders.Model
{
    [Serializable]
    public class LiftingStation : PumpBase, ILiftingStation
    {
        /// <summary>
        /// Erzeugt eine Hebeanlage.
        /// </summary>
        public LiftingStation() : base(AvailablePumpOperatingModes.Pmax)
        {
        }

        /// <summary>
        /// Erhält oder legt den Abwassertyp fest.
        /// </summary>
        public WastewaterType WastewaterType { get; set; }

        /// <summary>
        /// Erhält oder setzt den Ort, wo die Pumpe betrieben wird.
        /// </summary>
        public PumpLocation PumpLocation { get; set; }

        /// <summary>
        /// Erhält oder legt das Reservoirvolumen fest.
        /// </summary>
        public Volumen ReservoirVolume { get; set; }

        /// <summary>
        /// Erhält oder legt das NutzVolumen fest.
        /// </summary>
        public Volumen NutzVolumen { get; set; }

        /// <summary>
        /// Erhält oder legt die Anschlussinformationen für den Schmutzwasseranschluss.
        /// </summary>
        public IGeometrieAnschlussDaten AnschlussSchmutzwasser { get; set; }

        /// <summary>
        /// Erhält oder legt die Anschlussinformationen für die Druckleitung.
        /// </summary>
        public IGeometrieAnschlussDaten AnschlussDruckleitung { get; set; }

        /// <summary>
        /// Erhält oder legt die Anschlussinformationen für die Lüftung.
        /// </summary>
        public IGeometrieAnschlussDaten AnschlussLüftung { get; set; }

        /// <summary>
        /// Only connections that are set are returned, in the order waste water, pressure line,
        /// ventilation. The list may be empty.
        /// </summary>
        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            var retVal = new List<IGeometrieAnschlussDaten>();
            if (AnschlussSchmutzwasser != null)
                retVal.Add(AnschlussSchmutzwasser);
            if (AnschlussDruckleitung != null)
                retVal.Add(AnschlussDruckleitung);
            if (AnschlussLüftung != null)
                retVal.Add(AnschlussLüftung);
            return retVal;
        }
        public override ProductCategory ProductCategory => ProductCategory.LiftingStations;
    }
}
