/*
 * Describes record type 710.14, the dimensions of a channel or frame piece, on a
 * Vdi3805RecordIndexed base. Free-text product and shape descriptions sit beside millimetre values
 * for the installation length range and width. Integer codes cover shortening, upstand edges and
 * whether a grate is supplied.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.14", "Abmessungen Rinne/Rahmen (710.14)", "710.01")]
    public class AbmessungenRinneRahmen : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Browsable(false) keeps this read-only Ablaufdaten reference out of property grids.
        /// </summary>
        [Browsable(false)]
        public Ablaufdaten ParentRecord { [MethodImpl(MethodImplOptions.NoInlining)] get => default; }

        [Category("Satzdaten"), VdiDisplayName(3, "Produktbezeichnung")]
        public string Produktbezeichnung { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// This is free text, not a code, so an entry such as "Verbindungsstück 90 Grad" is stored
        /// as written.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Beschreibung Bauform")]
        [Description("z.B. Verbindungsstück 90 Grad")]
        public string BeschreibungBauform { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Max and Min bound the installation length. A piece fitting between 800 and 1200 mm holds
        /// Min 800 and Max 1200.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "max. Einbaulänge", "mm")]
        public double? Max { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [Category("Satzdaten"), VdiDisplayName(6, "min. Einbaulänge", "mm")]
        public double? Min { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Splitting the attributes over three lines applies them the same way as the combined form
        /// used on the other properties.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Lichte Länge")]
        [VdiDisplayName(7, "Einbaubreite", "mm")]
        public double? Einbaubreite { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// The value has three meanings: null allows any length, 0 means the piece cannot be
        /// shortened, and a positive value such as 50 is the smallest length that can be cut off.
        /// The display attribute gives no unit.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(8, "Längen kürzbar")]
        [Description("Leer: beliebig kürzbar, = 0: nicht kürzbar, > 0: minimale abtrennbare Länge")]
        public int? LängenKürzbar { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Codes 1 to 5 build up the raised edges. Code 1 has none, 2 has the rear only, 3 and 4
        /// add the left or right side, and 5 has the rear, left and right.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "Aufkantung")]
        [Description("1 = ohne Aufkantung, 2 = Aufkantung hinten, 3 = Aufkantung hinten und links, " +
            "4 = Aufkantung hinten und rechts, 5 = Aufkantung hinten, links und rechts")]
        public int? Aufkantung { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// This is a 0/1 integer flag, and null leaves it unspecified.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(10, "Rost im Lieferumfang enthalten")]
        [Description("0 = Nein, 1 = ja")]
        public int? RostImLieferumfangEnthalten { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }
}
