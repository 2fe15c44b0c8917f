/*
 * Holds Verzug and SammelAnschlussHeight values for Pwc and Pwh; the demo config sets them to 200,
 * 210, 20 and 30.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class TrinkwasserLeitungsFührung : RbzConfigGroup
    {
        public override string DisplayName => "Leitungsführung";

        public double VerzugPwc { get; set; }

        public double VerzugPwh { get; set; }

        public double SammelAnschlussHeightPwc { get; set; }

        public double SammelAnschlussHeightPwh { get; set; }
    }
}
