/*
 * Holds the material and colour definition of record type 970.04. It has four RGBA colour groups
 * (surface, scatter, highlight and emission), a highlight exponent and the name of a texture file
 * that comes with the data. Every value is kept as raw text in fields 3 to 20, while parsing and
 * indexing come from Vdi3805RecordIndexed. Shape blocks refer to these records through their
 * Index970_04 link.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// Materialdaten (970.04), inklusive Farben
    /// 6.4 Definitionsbausteinsätze
    /// </summary>
    [VdiRecord(1, "970.04", "Materialdaten (970.04)", "970", false, false)]
    public class Materialdaten : Vdi3805RecordIndexed
    {
        #region Konstruktor

        /// <summary>
        /// Adds no logic of its own; the field values are handled by the Vdi3805RecordIndexed base.
        /// </summary>
        public Materialdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
          : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Typed view of the parent, null if it is not AllgemeineGeometriedaten; hidden from
        /// property grids.
        /// </summary>
        [Browsable(false)]
        public new AllgemeineGeometriedaten ParentRecord => base.ParentRecord as AllgemeineGeometriedaten;

        /// <summary>
        /// Each colour is four components, red, green, blue and alpha, each normalised to 0 to 1,
        /// so full opaque red is 1., 0., 0., 1.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Rotanteil der Oberflächenfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string RotanteilDerOberflächenfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Grünanteil der Oberflächenfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string GrünanteilDerOberflächenfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Blauanteil der Oberflächenfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string BlauanteilDerOberflächenfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Alphaanteil der Oberflächenfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string AlphaanteilDerOberflächenfarbe { get; set; }

        /// <summary>
        /// The scatter colour uses the same four-component layout in fields 7 to 10.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Rotanteil der Streuungsfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string RotanteilDerStreuungsfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Grünanteil der Streuungsfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string GrünanteilDerStreuungsfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Blauanteil der Streuungsfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string BlauanteilDerStreuungsfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Alphaanteil der Streuungsfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string AlphaanteilDerStreuungsfarbe { get; set; }

        /// <summary>
        /// The highlight colour in fields 11 to 14 goes together with the exponent in field 15.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Rotanteil der Glanzlichtfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string RotanteilDerGlanzlichtfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "Grünanteil der Glanzlichtfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string GrünanteilDerGlanzlichtfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(13, "Blauanteil der Glanzlichtfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string BlauanteilDerGlanzlichtfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(14, "Alphaanteil der Glanzlichtfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string AlphaanteilDerGlanzlichtfarbe { get; set; }

        /// <summary>
        /// The only field in this class with a range beyond 1, from 0 to 128, stored as text like
        /// the rest.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Glanzlichtexponent", false)]
        [Description("0. bis 128.")]
        public string Glanzlichtexponent { get; set; }

        /// <summary>
        /// The emission colour fills fields 16 to 19 in the same red, green, blue, alpha order.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(16, "Rotanteil der Strahlungsfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string RotanteilDerStrahlungsfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(17, "Grünanteil der Strahlungsfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string GrünanteilDerStrahlungsfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(18, "Blauanteil der Strahlungsfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string BlauanteilDerStrahlungsfarbe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(19, "Alphaanteil der Strahlungsfarbe", false)]
        [Description("normiert: 0. bis 1.")]
        public string AlphaanteilDerStrahlungsfarbe { get; set; }

        /// <summary>
        /// Only the file name is kept, for example chrom.tif, and this class does not open or check
        /// the file.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(20, "Name der mitgelieferten Grafikdatei für Oberflächenstruktur/-textur", false)]
        [Description("z. B. chrom.tif")]
        public string NameDerMitgeliefertenGrafikdateiFürOberflächenstrukturUndTextur { get; set; }

        #endregion
    }
}
