namespace Talrovel.VDI3805.Blatt44.Records
{
    using Talrovel.VDI3805.Attributes;
    using Talrovel.VDI3805.Blatt01;

    [VdiRecord(44, "800", "TGA-Nummer (800)", "110", true, false)]
    public class Blatt44TgaNummer : TgaNummer
    {
    }
}
