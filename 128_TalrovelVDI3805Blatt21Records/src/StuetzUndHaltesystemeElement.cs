/*
 * Describes a support and mounting element under Grunddaten, with a numeric console load and two
 * free-text fields for material and system.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class StützUndHaltesystemeElement : Vdi3805RecordIndexed
    {
        public StützUndHaltesystemeElement(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public Grunddaten ParentRecord
        {
            get { return base.ParentRecord as Grunddaten; }
        }

        [Category("Satzdaten")]
        [Description("z. B. 80")]
        public double? Konsollasten { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. Metallrahmen")]
        public string MaterialDesElements { get; set; }

        /// <summary>
        /// Inside this class the simple name System resolves to this property before the namespace,
        /// so namespace references here need global::System.
        /// </summary>
        [Category("Satzdaten")]
        [Description("z. B. mit Holzplatte/Metall vorgebohrt")]
        public string System { get; set; }
    }
}
