/*
 * Represents record 710.07, the accessory data given as a function of nominal size, pipe and
 * similar inputs: pipe material code and name, pipe outside diameter and wall thickness, and links
 * to records of types 300, 400 and 450. Plain fields go through the keyed GetItem/SetItem helpers
 * of the base record. The three index fields go through GetRecordLink/SetRecordLink, keyed by the
 * property name. ParentRecord resolves the owning VentilGrunddaten through the generic base
 * lookup. ZubehörVektor records name this record's code as their parent and fetch it the same way.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt17.Records
{
    [VdiRecord(17, "710.07", "Zubehör als f(DN, Rohr usw.) (710.07)", "700", false, false)]
    public class ZubehörAlsF : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Only forwards to the base, so initialization is exactly what the base class does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties()
        {
            base.InitializeProperties();
        }

        [Browsable(false)]
        public VentilGrunddaten ParentRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The type argument decides which kind of parent the generic lookup returns;
                // ZubehörVektor uses the same call with ZubehörAlsF.
                return ParentRecord<VentilGrunddaten>();
            }
        }

        [Description("siehe Hinweis VDI 3805 Blatt 17")]
        [VdiDisplayName(3, "Kennung Rohrmaterial", false)]
        [Category("Satzdaten")]
        public string KennungRohrmaterial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The material code is kept as a string. The description defers its allowed values
                // to the guideline text.
                return GetItemString("33030432-33318");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemString("33030432-33318", value);
            }
        }

        [VdiDisplayName(4, "Bezeichnung Rohrmaterial", false)]
        [Category("Satzdaten")]
        public string BezeichnungRohrmaterial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemString("33060045-33319");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemString("33060045-33319", value);
            }
        }

        [Description("> 0")]
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Außendurchmesser Rohr", "mm", false)]
        public double? AußendurchmesserRohr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("33000432-33320");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33320", value);
            }
        }

        /// <summary>
        /// The description ties wall thickness to the outside diameter: for a 22 mm pipe, the
        /// radius is 11 mm, so the wall must be thicker than 0 and thinner than 11 mm.
        /// </summary>
        [VdiDisplayName(6, "Rohrwanddicke", "mm", false)]
        [Category("Satzdaten")]
        [Description("> 0 < Außenradius Rohr")]
        public double? Rohrwanddicke
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("33000432-33339");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33000432-33339", value);
            }
        }

        /// <summary>
        /// The private setter lets outside code read the link but not replace it. The storage key
        /// is the property name itself.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Index Anschlussart aus Satzart 300", false)]
        public RecordLink Index300
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetRecordLink("Index300");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                SetRecordLink("Index300", value);
            }
        }

        /// <summary>
        /// Same pattern as Index300: a read-only public link stored under its property name,
        /// pointing into record type 400.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Index Gehäusewerkstoff aus Satzart 400", false)]
        public RecordLink Index400
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetRecordLink("Index400");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                SetRecordLink("Index400", value);
            }
        }

        /// <summary>
        /// Same pattern again, for a link into record type 450.
        /// </summary>
        [VdiDisplayName(9, "Index Oberfläche aus Satzart 450", false)]
        [Category("Satzdaten")]
        public RecordLink Index450
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetRecordLink("Index450");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                SetRecordLink("Index450", value);
            }
        }

        /// <summary>
        /// Creates a fresh ZubehörVektor and returns its IndexRecordLink, the link by which that
        /// child record is addressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RecordLink CreateZubehörVektorLink()
        {
            ZubehörVektor zubehörVektor = new ZubehörVektor();
            return zubehörVektor.IndexRecordLink;
        }
    }
}
