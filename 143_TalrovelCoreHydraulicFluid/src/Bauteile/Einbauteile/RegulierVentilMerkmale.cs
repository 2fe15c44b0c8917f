/*
 * Plain auto-property bag for a regulating valve, including the KvWert read by
 * RegulierVentil.BerechneDruckverlust. Unlike ApparatMerkmale, none of these setters raises a
 * change notification.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile
{
    [Serializable]
    public class RegulierVentilMerkmale : BauteilMerkmale
    {
        public KvWert? KvSollWert { get; set; }
        public KvWert? KvWert { get; set; }
        public string Einstellwert { get; set; }
        public DruckVerlust? Differenzdruck { get; set; }
        public bool HatProbenahmestelle { get; set; }
    }
}
