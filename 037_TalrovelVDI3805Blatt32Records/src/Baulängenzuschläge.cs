/*
 * Models one indexed record of type 710.06 in sheet 32, holding width, height and depth allowances
 * plus links to records of types 300 and 350. The constructor hands the library, raw text and
 * record information to the base class. InitializeProperties then creates both links before
 * running the base initialization, and ParentRecord exposes the base parent typed as
 * VerteilerGrunddaten.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using Talrovel.VDI3805.Blatt32.Records;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32, "710.06", "Baulängenzuschläge (710.06)", "700")]
    public class Baulängenzuschläge : Vdi3805RecordIndexed
    {
        #region Initialization

        /// <summary>
        /// Shared by every Category attribute below, so all fields fall into one group.
        /// </summary>
        private const string CategorySatzdaten = "Satzdaten";

        public Baulängenzuschläge(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties()
        {
            // Both links are assigned before base.InitializeProperties runs, so they already exist
            // during the base step; each link is bound to this record as its owner.
            Index300_Vorschaltkomponenten = new RecordLink("300", this);
            Index350_Einbauart = new RecordLink("350", this);
            base.InitializeProperties();
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public VerteilerGrunddaten ParentRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Hides the base member with a typed view; the cast throws InvalidCastException if
                // the parent is of another type.
                return (VerteilerGrunddaten)base.ParentRecord;
            }
        }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(3, "Index Satzart 300 Vorschaltkomponenten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index300_Vorschaltkomponenten { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(4, "Index Satzart 350 Einbauart")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index350_Einbauart { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(5, "Breitenzuschlag")]
        public double Breitenzuschlag { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(6, "Höhenzuschlag")]
        public double Höhenzuschlag { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(7, "Tiefenzuschlag")]
        public double Tiefenzuschlag { get; set; }

        #endregion
    }
}
