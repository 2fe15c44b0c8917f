/*
 * Models a single physical pump. It is a PumpBase started with the Pmax operating mode and adds
 * pressure rating, application area, design, nominal width and one connection. Text forms of the
 * operating modes and the design are computed on each read.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.PumpProviders.Model
{
    [Serializable]
    public class PhysicalPump : PumpBase, IPhysicalPump, IPMinPMaxSetAblePump
    {
        /// <summary>
        /// Erzeugt einen neuen Eintrag für eine Pumpe.
        /// </summary>
        public PhysicalPump() : base(AvailablePumpOperatingModes.Pmax)
        {
        }

        /// <summary>
        /// Computed from the inherited modes via GetDescription each time it is read; nothing is
        /// stored.
        /// </summary>
        public string AvailablePumpOperatingModesAsString => AvailablePumpOperatingModes.GetDescription();

        public string NominalerDruck { get; set; }

        public PumpenAnwendungsBereich HauptAnwendungsBereich { get; set; }

        public PumpenBauart Bauart { get; set; }

        /// <summary>
        /// Recomputed from Bauart on every read, so it follows any later change to Bauart.
        /// </summary>
        public string BauartAsString => Bauart.GetDescription();

        public int Nennweite { get; set; }

        public IGeometrieAnschlussDaten Anschluss { get; set; }

        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            // Always yields exactly one entry, the Anschluss value as it stands.
            return new[] { Anschluss };
        }
    }
}
