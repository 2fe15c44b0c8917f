/*
 * Models record 800 of VDI 3805 sheet 29 as a subclass of TgaNummer. It holds three nullable
 * indexes and references to three related data records, all hidden from property grids and
 * settable only inside the class.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Units;

using System.Collections.Generic;
using System.ComponentModel;



namespace Talrovel.VDI3805.Blatt29.Records
{
  [VdiRecord(29, "800", "TGA-Nummer (800)", "110", true, false)]
  public class Blatt29TgaNummer : TgaNummer
  {

    [Browsable(false)]
    public int? QuerschnittsbezogeneRohrdaten_Index { get; private set; }

    [Browsable(false)]
    public int? LängenbezogeneRohrdaten_Index { get; private set; }

    [Browsable(false)]
    public int? AbmessungsbezogeneFormstückdaten_Index { get; private set; }

    [Browsable(false)]
    public QuerschnittsbezogeneRohrdaten QuerschnittsbezogeneRohrdaten { get; private set; }
    [Browsable(false)]
    public LängenbezogeneRohrdaten LängenbezogeneRohrdaten { get; private set; }
    [Browsable(false)]
    public AbmessungsbezogeneFormstückdaten AbmessungsbezogeneFormstückdaten { get; private set; }




    /// <summary>
    /// Returns null rather than an empty sequence, so code that enumerates the result must test for
    /// null first.
    /// </summary>
    public override IEnumerable<Vdi3805Record> GetTechnicalDataRecords()
    {
      return null;
    }
  }
}
