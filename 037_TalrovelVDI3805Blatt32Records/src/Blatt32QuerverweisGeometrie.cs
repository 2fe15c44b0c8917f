/*
 * Blatt 32 form of the geometry cross-reference record 720. It inherits all shared fields from the
 * Blatt 01 QuerverweisGeometrie and only adds field 18, a link to a 710.01 record. The link is
 * created in InitializeProperties before the base class initialises. The parent is read as
 * VerteilerGrunddaten, and is null for any other type.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32, "720", "Querverweis Geometrie (720)", "700")]
    public class Blatt32QuerverweisGeometrie : QuerverweisGeometrie
    {
        #region Constructors

        public Blatt32QuerverweisGeometrie(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion Constructors

        #region Methods

        protected override void InitializeProperties()
        {
            Index710_01 = new RecordLink("710.01", this);
            base.InitializeProperties();
        }

        #endregion Methods

        #region Properties

        [Browsable(false)]
        public VerteilerGrunddaten ParentRecord => ((Vdi3805Record)this).ParentRecord as VerteilerGrunddaten;

        [Category("Satzdaten")]
        [VdiDisplayName(18, "Index auf Satzart 710.01")]
        public RecordLink Index710_01 { get; private set; }

        #endregion Properties
    }
}
