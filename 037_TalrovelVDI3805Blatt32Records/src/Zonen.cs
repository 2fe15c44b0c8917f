/*
 * Record 710.42 names a zone of an outlet group and gives its number of actuators, which the
 * description requires to be above zero. Only the data are declared. The nullable count can also
 * hold no value, and the parent is read as an Abgänge record, or null otherwise.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32, "710.42", "Zonen (710.42)", "710.04")]
    public class Zonen : Vdi3805RecordIndexed
    {
        #region Constructors

        public Zonen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion Constructors

        #region Properties

        [Browsable(false)]
        public Abgänge ParentRecord => ((Vdi3805Record)this).ParentRecord as Abgänge;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Bezeichnung der Zone")]
        public string BezeichnungDerZone { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Anzahl Stellantriebe")]
        [Description("> 0")]
        public int? AnzahlStellantriebe { get; set; }

        #endregion Properties
    }
}
