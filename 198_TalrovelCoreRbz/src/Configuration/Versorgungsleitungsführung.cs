
/*
 * Group labelled "Versorgung" holding the Versorgungsanbindung and Versorgungsrichtung choices
 * plus the ArmaturKonfigPwc and ArmaturKonfigPwh settings.
 */
namespace Talrovel.Core.Rbz.Configuration
{
    public class VersorgungsLeitungsführung : RbzConfigGroup
    {
        public Versorgungsanbindung Versorgungsanbindung { get; set; }

        public Versorgungsrichtung Versorgungsrichtung { get; set; }

        public ArmaturKonfigPwc ArmaturKonfigPwc { get; set; }

        public ArmaturKonfigPwh ArmaturKonfigPwh { get; set; }

        public override string DisplayName => "Versorgung";
    }
}
