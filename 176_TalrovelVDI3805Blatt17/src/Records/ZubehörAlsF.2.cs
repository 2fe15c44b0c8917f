/*
 * Models the 710.07 record of sheet 17, which selects accessories by pipe parameters. It holds the
 * pipe material code and name, outer diameter and wall thickness, plus links to the
 * connection-type, housing-material and surface records. The 710.71 accessory-vector records name
 * 710.07 as their parent and type their ParentRecord as this class, so accessory lists hang off a
 * row of this record.
 */
namespace Talrovel.VDI3805.Blatt17.Records
{
  using Talrovel.VDI3805.Attributes;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
    using System;
    using Talrovel.VDI3805.Blatt01.Records;
    using Talrovel.VDI3805.Records;

  using Talrovel.VDI3805.Records.RecordLinks;

  using Talrovel.VDI3805.Languages;
  using Talrovel.VDI3805.Math;
  using Talrovel.VDI3805.Encodings;
  using Talrovel.VDI3805.Blatt01;
  using Talrovel.VDI3805.Records.Links;

    [VdiRecord(17, "710.07", "Zubehör als f(DN, Rohr usw.) (710.07)", "700", false, false)]

  public class ZubehörAlsF: Vdi3805RecordIndexed
  {
    #region Protected Methods

        protected override void InitializeProperties()
    {
    }
    #endregion

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Kennung Rohrmaterial", false)]
                [Description("siehe Hinweis VDI 3805 Blatt 17")]
    public string KennungRohrmaterial { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Bezeichnung Rohrmaterial", false)]
                 
    public string BezeichnungRohrmaterial { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Außendurchmesser Rohr", "mm", false)]
                 
    public double? AußendruchmesserRohr { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Rohrwanddicke", "mm", false)]
                 
    public double? Rohrwanddicke { get; set; }

        
        /// <summary>
        /// This points into record type 300 by index instead of copying that record's data. The
        /// private setter means only this class can assign the link.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Index Anschlussart aus Satzart 300", false)]
                
    public RecordLink Index300 { get; private set; }

        
        /// <summary>
        /// Uses the same pattern as Index300, this time pointing at record type 400 for the housing
        /// material.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Index Gehäusewerkstoff aus Satzart 400", false)]
                
    public RecordLink Index400 { get; private set; }

        
        /// <summary>
        /// An index into record type 450, which holds the surface finish.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Index Oberfläche aus Satzart 450", false)]
                
    public RecordLink Index450 { get; private set; }

    [Browsable(false)]
                public VentilGrunddaten ParentRecord { 
        get{return null;} }

    private RecordLink at()
    {return null;}

  }
}
