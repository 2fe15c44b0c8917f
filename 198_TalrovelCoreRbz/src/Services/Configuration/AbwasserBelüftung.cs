/*
 * Holds the Belüftung settings of Abwasser: one BelüftungsTyp choice, one flag and five numbers.
 * XmlSerializer stores the enum by member name, so renaming a BelüftungsTyp member breaks saved
 * files.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class AbwasserBelüftung : RbzConfigGroup
    {
        public override string DisplayName => "Belüftung";

        public BelüftungsTyp BelüftungsTyp { get; set; }

        public bool DirekteNebenlüftung { get; set; }

        public double UmlüftungConnectionHeight { get; set; }

        public double BelüftungsventilConnectionHeight { get; set; }

        public double BelüftungsventilMinRange { get; set; }

        public double DirekteNebenlüftungHorzMaxRange { get; set; }

        public double DirekteNebenlüftungConnectionOffset { get; set; }

    }
}
