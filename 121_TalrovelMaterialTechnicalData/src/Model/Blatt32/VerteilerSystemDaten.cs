/*
 * Groups the distributor products that belong to one named system.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt32
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class VerteilerSystemDaten : SystemDaten
    {
        /// <summary>
        /// No initializer, so this stays null until it is assigned.
        /// </summary>
        public List<VerteilerDaten> VerteilerDaten { get; set; }
    }
}
