/*
 * Groups the grease separator products of one named separator system.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt40
{
    using System.Collections.Generic;

    public class AbscheideranlagenSystemDaten : SystemDaten
    {
        /// <summary>
        /// Null until it is assigned.
        /// </summary>
        public List<FettabscheiderDaten> FettabscheiderDaten { get; set; }
    }
}
