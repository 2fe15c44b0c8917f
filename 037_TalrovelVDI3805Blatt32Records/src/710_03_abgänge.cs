/*
 * Models a sheet-32 record of type 710.03 whose parent record type is 700, with properties for
 * data fields 3 to 16, where field 6 is exposed twice. The constructor passes its arguments
 * unchanged to Vdi3805RecordIndexed. InitializeProperties creates the links that fields 13 and 15
 * hold. ParentRecord narrows the inherited parent to VerteilerGrunddaten.
 */
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// The arguments give sheet 32, record type 710.03, the display name and parent record type
    /// 700, which matches the VerteilerGrunddaten type that ParentRecord returns.
    /// </summary>
    [VdiRecord(32,"710.03","Abgänge (710.03)","700")]
    public class Abgänge :   Vdi3805RecordIndexed
    {

        #region VDI 3805 metadata

        public Abgänge(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Creates the two 710.07 links before the base call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties()
        {
            // Both links are built the same way, with target type 710.07 and this record as the
            // second argument. Only the property that holds them tells them apart: Verteiler for
            // field 13 and Sammler for field 15.
            Index710_07_Verteiler = new RecordLink("710.07", this);
            Index710_07_Sammler = new RecordLink("710.07", this);
            base.InitializeProperties();
        }

        #endregion

        #region Parent 

        /// <summary>
        /// Hidden from property grids; null when the parent is not the 700 record.
        /// </summary>
        [Browsable(false)]
        public VerteilerGrunddaten ParentRecord
        {
            // The as cast yields null both when no parent is set and when the parent has another
            // type, so callers must check the result.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.ParentRecord as VerteilerGrunddaten; }
        }

        #endregion

        #region Properties

        
        /// <summary>
        /// The first VdiDisplayName argument is the field's running number, the one that the
        /// descriptions of fields 14 and 16 cite as Lfd. Nr.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Bezeichnung des Stutzens oder der Komponente", false)]
        public string BezeichnungDesStutzensOderDerKomponente 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }


        [Category("Satzdaten")]
        [VdiDisplayName(4, "Rohrnennweite DN", false)]
        public double RohrnennweiteDn 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Innendurchmesser (mm)", false)]
        public double Innendurchmesser 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

        /// <summary>
        /// Field 6 kept as its raw integer; StutzenlageEnum below shows the same field through the
        /// Stutzenlage enum.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Stutzenlage", false)]
        public int Stutzenlage 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }
        
        /// <summary>
        /// The field number appears only in the DisplayName text "06 - ". Both properties are
        /// auto-properties with separate storage, so setting one leaves the other unchanged.
        /// </summary>
        [Category("Satzdaten")]
        [DisplayName("06 - Stutzenlage")]
        public Stutzenlage StutzenlageEnum {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }


        /// <summary>
        /// Fields 7 and 8 hold the same quantity, in millibar, for the Verteiler and the Sammler
        /// side; fields 9 and 10 pair the same way.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "∆pmax des Abgangs (Verteiler) (mbar)", false)]
        [Description("max. Druckdifferenz der Armatur unabhängig vom Einstellwert")]
        public double DeltaPMaxDesVerteilerAbgangs 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "∆pmax des Abgangs (Sammlers) (mbar)", false)]
        [Description("max. Druckdifferenz der Armatur unabhängig vom Einstellwert")]
        public double DeltaPMaxDesSammlerAbgangs 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

        /// <summary>
        /// A free-text unit for the setting value, held as a string rather than a number.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Einheit der Einstellung des Abgangs (Verteiler)", false)]
        [Description("Z.B. Umdrehungen, l/min")]
        public string EinheitDerEinstellungDesVerteilerAbgangs 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Einheit der Einstellung des Abgangs (Sammlers)", false)]
        [Description("Z.B. Umdrehungen, l/min")]
        public string EinheitDerEinstellungDesSammlerAbgangs 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

        /// <summary>
        /// Fields 11 and 12 give the lower and upper volume flow in litres per minute.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Min. Volumenstrom (l/min)", false)]
        [Description("bei Wasser 20 °C")]
        public double MinVolumenstrom 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "Max. Volumenstrom (l/min)", false)]
        [Description("bei Wasser 20 °C")]
        public double MaxVolumenstrom 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }


        /// <summary>
        /// The setter is private, so this link is assigned only in InitializeProperties, and reads
        /// before that method has run see null.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(13, "Index Satzart 710.07 für Abgang Verteiler", false)]
        [Description("1 bis 99999")]
        public RecordLink Index710_07_Verteiler 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            private set;
        }


        /// <summary>
        /// A yes/no flag stored as a double, expected to be 0 or 1. It says whether the order
        /// numbers of the 710.07 record linked in field 13 apply.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Bestellnummer(n) von Lfd. Nr. 13 relevant?", false)]
        [Description("0 = nein, 1 = ja")]
        public double Index710_07_VerteilerBestellnummerRelevant 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

   
        /// <summary>
        /// Counterpart of field 13 for the Sammler side, likewise assigned only in
        /// InitializeProperties.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Index Satzart 710.07 für Abgang Sammler", false)]
        [Description("1 bis 99999")]
        public RecordLink Index710_07_Sammler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            private set;
        }


        /// <summary>
        /// The same flag for the Sammler link in field 15.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(16, "Bestellnummer(n) von Lfd. Nr. 15 relevant?", false)]
        [Description("0 = nein, 1 = ja")]
        public double Index710_07_SammlerBestellnummerRelevant 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }


        #endregion

    }
}
