/*
 * Records the communication interface to a higher-level control system as record type 710.41: a
 * code at position 3 plus free text at position 4.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt43.Records;

[VdiRecord(43, "710.41", "Kommunikationsschnittstelle (710.41)", "700", false, false)]
public class Kommunikationsschnittstelle : Vdi3805RecordIndexed
{

    [VdiDisplayName(3, "Kommunikationsschnittstelle zum übergeordneten Leitsystem")]
    [Description("0 = keine; 1 = RS485; 2 = BACnet; 3 = LON; 4 = KNX/EIB; 5 = MP; 6 = M-Bus; 7 = Modbus; 8 = EnOcean; 9 = Z-Ware; 10 = CAN-Bus; 11 = ZigBee; 12 = PL-Link; 13 = Funkanbindung; 14 = TCP/IP; 99 = Sonstige")]
    [Category("Satzdaten")]
    public Int32? KommunikationsschnittstelleZumÜbergeordnetenLeitsystem
    {
        get;
        set;
    }


    /// <summary>
    /// Free-text companion to the code at position 3; it is kept even when that code is 0 for none.
    /// </summary>
    [VdiDisplayName(4, "Beschreibung der Schnittstelle")]
    [Category("Satzdaten")]
    public String? BeschreibungDerSchnittstelle
    {
        get;
        set;
    }


}
