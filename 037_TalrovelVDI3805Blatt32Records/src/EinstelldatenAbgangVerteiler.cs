using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt32.Enums;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Variables;
using static Talrovel.VDI3805.Records.RecordLinks.LinkMethods;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// Satzart EinstelldatenAbgang.xml (710.31)
    /// </summary>
    [VdiRecord(32,"710.31", "Einstelldaten Abgang Verteiler (710.31)", "710.03")]
    public class EinstelldatenAbgangVerteiler : EinstelldatenAbgang
    {}
}
