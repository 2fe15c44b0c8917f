/*
 * Groups the drain products that belong to one named system. It is marked Serializable.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt38
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class AblaufSystemDaten : SystemDaten
    {
        /// <summary>
        /// No initializer, so it is null until assigned.
        /// </summary>
        public List<AblaufDaten> AblaufDaten { get; set; }
    }
}
