/*
 * Holds two parallel sets of six settings, one with the suffix Sw and one with Ft. Each set has a
 * SammelAnschlussHeight, Boden and Oben flags each paired with its own height, and a
 * MinConnectionHeight. The demo config gives both sets identical values.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class AbwasserLeitungsführung : RbzConfigGroup
    {

        public override string DisplayName => "Leitungsführung";

        public double SammelAnschlussHeightSw { get; set; }

        public bool BodenEnabledSw { get; set; }

        public double SammelAnschlussHeightBodenSw { get; set; }

        public bool ObenEnabledSw { get; set; }

        public double SammelAnschlussHeightObenSw { get; set; }

        public double MinConnectionHeightSw { get; set; }

        public double SammelAnschlussHeightFt { get; set; }

        public bool BodenEnabledFt { get; set; }

        public double SammelAnschlussHeightBodenFt { get; set; }

        public bool ObenEnabledFt { get; set; }

        public double SammelAnschlussHeightObenFt { get; set; }

        public double MinConnectionHeightFt { get; set; }


    }
}
