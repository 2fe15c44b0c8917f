/*
 * Holds one type B setting record: a differential pressure setpoint and the setting as text, as a
 * number and as a step width. All of these are optional.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt2
{
    using Talrovel.Common.Domaintypes.Thermodynamik;

    public class TypspezifischeDatenB
    {
        public Druck? SollWertDp { get; set; }

        public string EinstellungAlphanumerisch { get; set; }

        public double? EinstellungNumerisch { get; set; }

        public double? SchritteEinstellung { get; set; }
    }
}
