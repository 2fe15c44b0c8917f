using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration
{
    /// <summary>
    /// Ventilation settings; which height and range values apply depends on BelüftungsTyp.
    /// </summary>
    public class AbwasserBelüftung :RbzConfigGroup
    {
        [XmlIgnore]
        public override string DisplayName => "Belüftung";


        /// <summary>
        /// The demo configuration uses ÜberDach.
        /// </summary>
        public BelüftungsTyp                BelüftungsTyp { get; set; }

        /// <summary>
        /// Umlüftung / direkte Nebenlüftung
        /// </summary>
        public bool                         DirekteNebenlüftung { get; set; }

        /// <summary>
        /// Wenn Belüftungstyp - injy im Dach oder bodennah
        /// </summary>
        public double                       UmlüftungConnectionHeight { get; set; }

        /// <summary>
        /// Wenn Belüftungstyp - Belüftungsventil
        /// </summary>
        public double                       BelüftungsventilConnectionHeight { get; set; }

        /// <summary>
        /// Wenn Belüftungstyp - Belüftungsventil - MinAbstand
        /// </summary>
        public double                       BelüftungsventilMinRange { get; set; }

        /// <summary>
        /// Wenn Belüftungstyp - Direkte Nebenlüftung - MaxAbstand
        /// </summary>
        public double                       DirekteNebenlüftungHorzMaxRange { get; set; }

        /// <summary>
        /// Wenn Belüftungstyp - Direkte Nebenlüftung - Anschlussoffset Abgang
        /// </summary>
        public double                       DirekteNebenlüftungConnectionOffset { get; set; }
    }
}
