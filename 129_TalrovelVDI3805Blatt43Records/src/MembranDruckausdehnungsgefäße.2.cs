/*
 * Holds the factory pre-pressure in kPa and a description for one membrane expansion vessel,
 * record type 710.01, which Index710_01 in the geometry cross-reference points to.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt43.Records;

[VdiRecord(43, "710.01", "Membran-Druckausdehnungsgefäße (710.01)", "700", false, false)]
public class MembranDruckausdehnungsgefäße : Vdi3805RecordIndexed
{

    [VdiDisplayName(3, "werkseitiger Vordruck", "kPa")]
    [Category("Satzdaten")]
    public Double? WerkseitigerVordruck
    {
        get;
        set;
    }


    [VdiDisplayName(4, "Beschreibung")]
    [Category("Satzdaten")]
    public String? Beschreibung
    {
        get;
        set;
    }


}
