/*
 * Extends the sheet-01 geometry cross-reference for sheet 43, adding links to record types 710.01
 * and 710.02 at positions 18 and 19.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt43.Records;

[VdiRecord(43, "720", "Querverweis Geometrie (720)", "700", true, false)]
public class Blatt43QuerverweisGeometrie : Talrovel.VDI3805.Blatt01.QuerverweisGeometrie
{

    /// <summary>
    /// The empty override does not call the base implementation.
    /// </summary>
    protected override void InitializeProperties()
    {
    }


    [Category("Satzdaten")]
    [VdiDisplayName(18, "Indexzeiger auf Satzart 710.01")]
    public RecordLink? Index710_01
    {
        get;
        private set;
    }


    [VdiDisplayName(19, "Indexzeiger auf Satzart 710.02")]
    [Category("Satzdaten")]
    public RecordLink? Index710_02
    {
        get;
        private set;
    }


}
