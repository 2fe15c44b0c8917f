/*
 * Describes one set of dimensions plus net mass for a fitting as a record that the shared VDI 3805
 * record code handles through the attributes on each property. The first VdiDisplayName argument
 * gives each field's running number, here 3 to 8, and ParentRecord reaches the owning
 * ArmaturenGrunddaten record.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Settings;
using static Talrovel.VDI3805.Attributes.VdiRecordAttribute;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(Type.Datensatz, "710.12", "Einbringabmessungen (710.12)", "700", false, false)]
    public class Einbringabmessungen
        : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Per the Description, 3 means a tipping dimension, where only Höhe carries a meaning.
        /// </summary>
        [VdiDisplayName(3, "Art der Maße")]
        [Description("1 = Einbringmaße; 2 = Aufstellmaße; 3 = Kippmaß (nur Höhe)")]
        [Category("Satzdaten")]
        public int? ArtDerMaße { get; set; }

        [VdiDisplayName(4, "Länge", "mm")]
        [Category("Satzdaten")]
        public double? Länge { get; set; }


        [VdiDisplayName(5, "Breite", "mm")]
        [Category("Satzdaten")]
        public double? Breite { get; set; }


        [VdiDisplayName(6, "Höhe", "mm")]
        [Category("Satzdaten")]
        public double? Höhe { get; set; }

        [VdiDisplayName(7, "Beschreibung")]
        [Category("Satzdaten")]
        public string Beschreibung { get; set; }

        [VdiDisplayName(8, "Masse (netto)", "kg")]
        [Category("Satzdaten")]
        public double? Masse { get; set; }

        /// <summary>
        /// Hidden from property browsers; the lookup itself is done by the base class.
        /// </summary>
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            get
            {
                return Parent<ArmaturenGrunddaten>();
            }
        }
    }
}
