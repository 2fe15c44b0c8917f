/*
 * Holds one drain capacity point, a volume flow paired with its backwater height. It derives from
 * ProduktDaten, so each point also carries a name and an article number.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt38
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using System;

    [Serializable]
    public class AblaufLeistung : ProduktDaten
    {
        /// <summary>
        /// Both values are non-nullable, so an unset point holds default quantities.
        /// </summary>
        public Volumenstrom AblaufVolumenstrom { get; set; }

        public Länge Aufstauhöhe { get; set; }
    }
}
