/*
 * Models record type 710.51, one component entry of a distributor cabinet: a count plus a link to
 * a record of type 900. Its parent is declared as the 710.05 cabinet record, which ParentRecord
 * exposes cast to Verteilerschränke.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;




using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32, "710.51",
        DisplayName = "Verteilerschrankkomponenten (710.51)",
        ParentRecord = Satzart.Grunddaten710_05_Verteilerschränke)]
    public class VerteilerschrankKomponenten : Vdi3805RecordIndexed
    {
        #region Initialization

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties()
        {
            
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public Verteilerschränke ParentRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Verteilerschränke)base.ParentRecord;
            }
        }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(3, "Anzahl")]
        public int Anzahl { get; set; }



        [Category(CategorySatzdaten)]
        [VdiDisplayName(4, "Index Satzart 900 Verteilerschrank-Komponente")]
        public RecordLink Index900_Verteiler { get; private set; }
        #endregion
    }
}
