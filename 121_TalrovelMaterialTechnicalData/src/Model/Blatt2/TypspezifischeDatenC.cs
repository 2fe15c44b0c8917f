/*
 * Holds one type C setting record: a flow coefficient, the setting in text and numeric form with
 * its steps, and a maximum volume flow. Every value is optional.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt2
{
    using Talrovel.Common.Domaintypes.Hydraulik;

    public class TypspezifischeDatenC
    {
        public KvWert? KvWert { get; set; }

        public string EinstellungAlphanumerisch { get; set; }

        public double? EinstellungNumerisch { get; set; }

        public double? SchritteEinstellung { get; set; }

        public Volumenstrom? MaximalerVolumenstrom { get; set; }
    }
}
