using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    /// <summary>One row of the fittings of a pressure pipe: equal fittings with equal loss coefficient, counted together.</summary>
    public class DruckLeitungsArmaturZeile
    {
        public string Bezeichnung { get; set; }
        public int Anzahl { get; set; }
        public IProdukt Produkt { get; set; }
        public ZetaWert? ZetaWert { get; set; }
        public string GruppierungsInfo { get; set; }
    }
}
