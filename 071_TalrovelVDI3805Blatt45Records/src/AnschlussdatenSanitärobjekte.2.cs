/*
 * Describes record type 710.11 on sheet 45, the connection data of a sanitary object, as a
 * Vdi3805RecordIndexed whose properties sit at field positions 3 to 8 and get their display name,
 * property-grid category and help text from attributes. The fourth VdiRecord argument is "700",
 * the code that SanitärobjekteGrunddaten declares. Every accessor is marked NoInlining so the JIT
 * keeps it as its own call. As shown, every getter returns null and every setter stores nothing,
 * so a value written here reads back as null.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Anschlussdaten Sanitärobjekten (710.11)
    /// </summary>
    [VdiRecord(45, "710.11", "Anschlussdaten Sanitärobjekten (710.11)", "700", true, false)]
    public class AnschlussdatenSanitärobjekte : Vdi3805RecordIndexed
    {
        /// <summary>
        /// 1 = oben; 2 = unten; 3 = hinten; 4= seitlich, links; 5= seitlich, rechts
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = oben; 2 = unten; 3 = hinten; 4= seitlich, links; 5= seitlich, rechts")]
        [VdiDisplayName(3, "Anschluss Zulauf", false)]
        public int? AnschlussZulauf
        {
            // A nullable int keeps an empty field apart from any code; the listed codes are 1 to
            // 5, so 0 has no meaning here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 1 = vertikal; 2 = horizontal; 4 = seitlich, links; 5 = seitlich, rechts
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = vertikal; 2 = horizontal; 4 = seitlich, links; 5 = seitlich, rechts")]
        [VdiDisplayName(4, "Anschluss Ablauf", false)]
        public int? AnschlussAblauf
        {
            // The listed codes are 1, 2, 4 and 5; 3 has no listed meaning for the drain, unlike
            // AnschlussZulauf, where 3 is listed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 0 = verdeckt; 1 = oben ; 2 = unten 
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = verdeckt; 1 = oben ; 2 = unten")]
        [VdiDisplayName(5, "Anschluss Art", false)]
        public int? AnschlussArt
        {
            // Unlike the two connection fields above, this code list starts at 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 'DN' bzw. 'NPS'
        /// </summary>
        [Category("Satzdaten")]
        [Description("'DN' bzw. 'NPS'")]
        [VdiDisplayName(6, "Nennweitensystem", false)]
        public string Nennweitensystem
        {
            // This is a text field; nothing in this class checks that it holds one of the two
            // listed system names.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// z.B. '50'
        /// </summary>
        [Category("Satzdaten")]
        [Description("z.B. '50'")]
        [VdiDisplayName(7, "Nennmaß", false)]
        public string Nennmaß
        {
            // The nominal size is a string, so the example '50' is kept as text and not as a
            // number.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Anmerkung...
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Anmerkung", false)]
        public string Anmerkung
        {
            // This is the only property in this class without a Description attribute, so a
            // property grid shows no help text for it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
