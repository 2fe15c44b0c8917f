/*
 * Maps a Daten EnEV record (710.06), a child of the 700 Armaturen-Grunddaten record, onto three
 * numbered slots of the indexed value store: a link to a 160 drive record in slot 3, the XP text
 * in slot 4 and the qce value in slot 5.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Converters;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Sprachen;

namespace Talrovel.VDI3805.Blatt02.Records
{
    /// <summary>
    /// Satzart (710.06): Daten EnEV (Daten des Antriebs) (Satzart für Armaturen)
    /// </summary>
    [VdiRecord(2, "710.06", "Daten EnEV (710.06)", "700")]
    public class DatenEnEV : Vdi3805RecordIndexed
    {
        /// <summary>
        /// InitializeProperties
        /// </summary>
        protected override void InitializeProperties()
        {
        }

        /// <summary>
        /// Non-Browseable Parent Record
        /// </summary>
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            // This is a direct cast of the base parent, so a parent of any other type throws
            // InvalidCastException, while a null parent comes back as null.
            get { return (ArmaturenGrunddaten)base.ParentRecord; }
        }

        /// <summary>
        /// Index 03
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Index auf Satzart 160 (Antriebe)")]
        public RecordLink Index160
        {
            get { return (RecordLink)GetValue(3); }
            // The setter is private, so the link can be read from outside but only this class can
            // replace it.
            private set { SetValue(3, value); }
        }

        /// <summary>
        /// Index 04
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "XP")]
        [Description("z.B. Offen, N")]
        public string Xp
        {
            get { return (string)GetValue(4); }
            set { SetValue(4, value); }
        }

        /// <summary>
        /// Index 05
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "qce")]
        [Description("Aufwand nach DIN 4701-10")]
        public double? Qce
        {
            get { return (double?)GetValue(5); }
            set { SetValue(5, value); }
        }
    }
}
