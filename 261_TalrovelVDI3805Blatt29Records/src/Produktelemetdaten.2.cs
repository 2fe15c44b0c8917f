/*
 * Holds one product-element record as plain settable properties; attributes supply record
 * identity, field numbers, display names, grouping and code legends, and nothing here validates or
 * converts values.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /// <summary>
    /// The fields declared here carry display numbers 4 to 12 in declaration order.
    /// </summary>
    [VdiRecordAttribute(29, "700", "Produktelementdaten (700)", "110", true,false)]
    public class Produktelemetdaten : Bauteildaten
    {
        /// <summary>
        /// Category places every field under one heading in a PropertyGrid.
        /// </summary>
        [VdiDisplayName(4, "Produktname", false)]
        [Category("Satzdaten")]
        public String Produktname { get; set; }

        /// <summary>
        /// Nullable so a missing value stays distinct from a code, and the Description legend is
        /// not enforced, so values other than 1 or 2 are still accepted.
        /// </summary>
        [VdiDisplayName(5, "Produktkennung", false)]
        [Category("Satzdaten")]
        [Description(@"1 = Rohr; 2 = Formstück")]
        public int? Produktkennung { get; set; }

        [VdiDisplayName(6, "Querschnitsform", false)]
        [Category("Satzdaten")]
        [Description(@"1 = rund; 2 = oval; 3 = rechteckig; 4 = Sonderform")]
        public int? Querschnittsform { get; set; }

        [VdiDisplayName(7, "Nennweitensystem", false)]
        [Category("Satzdaten")]
        [Description(@"'DN' bzw. 'NPS'")]
        public String Nennweitensystem { get; set; }

        [VdiDisplayName(8, "Nenndrucksystem", false)]
        [Category("Satzdaten")]
        [Description(@"'ISO PN' nach ISO, 'Class' nach ANSI, 'PN' nach DIN")]
        public String Nenndrucksystem { get; set; }

        /// <summary>
        /// Here 0 means "nein", so only null marks a missing entry.
        /// </summary>
        [VdiDisplayName(9, "Für offene Systeme geeignet", false)]
        [Category("Satzdaten")]
        [Description(@"0 = nein; 1 = ja; 2 = nicht relevant")]
        public int? FürOffeneSystemeGeeignet { get; set; }

        [VdiDisplayName(10, "Für geschlossene Systeme geeignet", false)]
        [Category("Satzdaten")]
        [Description(@"0 = nein; 1 = ja; 2 = nicht relevant")]
        public int? FürGeschlosseneSystemeGeeignet { get; set; }

        [VdiDisplayName(11, "Trocken/Nass-Systeme", false)]
        [Category("Satzdaten")]
        [Description(@"1 = trocken; 2 = nass; 3 = trocken und nass; 4 = nicht relevant")]
        public int? TrockenNassSysteme { get; set; }

        /// <summary>
        /// Free text, stored unchanged.
        /// </summary>
        [VdiDisplayName(12, "Beschreibung", false)]
        [Category("Satzdaten")]
        public String Beschreibung { get; set; }
    }
}
