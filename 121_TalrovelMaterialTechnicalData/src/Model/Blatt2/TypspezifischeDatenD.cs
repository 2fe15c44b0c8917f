/*
 * Holds one type D setting record: a volume flow setpoint, the setting as text and as a number
 * with its steps, and a working pressure. Each value is nullable.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt2
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;

    public class TypspezifischeDatenD
    {
        public Volumenstrom? Sollwert { get; set; }

        public string EinstellungAlphanumerisch { get; set; }

        public double? EinstellungNumerisch { get; set; }

        public double? SchritteEinstellung { get; set; }

        public Druck? Wirkdruck { get; set; }
    }
}
