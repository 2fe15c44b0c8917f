/*
 * Holds one record of type "820" under a TgaNummer parent, with a function name and a comment
 * field whose display attribute passes an extra true flag, as TgaNummer's own comment does.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "820", "Folgesatz-Funktionsname (820)", "800", false, false)]
    public class FolgesatzFunktionsname : Vdi3805RecordIndexed
    {
        public FolgesatzFunktionsname(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public new TgaNummer ParentRecord
        {
            // Returns null when the base parent is absent or of another type.
            get { return base.ParentRecord as TgaNummer; }
        }

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Funktionsname")]
        public string Funktionsname { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Kommentarfeld", true)]
        public string Kommentar { get; set; }
    }
}
