/*
 * Builds the fixed-width 80-character records of the Gaeb1990 export. Each record class except
 * ZaT0 starts from a blank line, stamps its two-character code at column 0 and its six-character
 * Satznummer at 74, then writes its other fields at fixed offsets, either in the constructor or
 * through write-only setters. GetElementText cuts each value to its field width before it is
 * padded, so fields keep their widths and sit in their own column ranges.
 */
using System;
using System.Text;

namespace Talrovel.Common.Partslist.Exportfilter.Gaeb1990
{
  /// <summary>
  /// Base of every record: holds the 80-character line and the sequence number that subclasses copy
  /// into columns 74-79.
  /// </summary>
  public abstract class Za
  {
    public const int ZaLength = 2;
    public const int SatznrLength = 6;

    protected Za(string satznummer)
    {
      Satznummer = satznummer;
      // Capacity and maximum capacity are both 80, so an edit that would lengthen the line throws
      // instead of growing it. Filling the line with 80 blanks gives every field a blank range to
      // replace.
      Line = new StringBuilder(80, 80);
      Line.Insert(0, " ", 80);
    }

    public StringBuilder Line { set; get; }

    public string Satznummer
    {
      set;
      get;
    }

    /// <summary>
    /// Filler(n) is the n-blank pattern each field write searches for inside its own range.
    /// StringBuilder.Replace only matches when that whole range is still blank, so a field that
    /// already holds text keeps it when assigned again.
    /// </summary>
    protected string Filler(int count)
    {
      return new string(' ', count);
    }

    /// <summary>
    /// Fields wider than 20 characters get an ellipsis: a 45-character text in a 40-character field
    /// becomes its first 37 characters plus "...". In narrower fields the text is simply cut, so 12
    /// characters in a 9-character field become the first 9. Null becomes empty, and shorter text
    /// is returned unchanged for the caller to pad.
    /// </summary>
    protected string GetElementText(string text, int maxLength)
    {
      text = text ?? string.Empty;
      if (text.Length > maxLength)
      {
        if (maxLength > 20)
        {
          text = text.Substring(0, maxLength - 3) + "...";
        }
        else
        {
          text = text.Substring(0, maxLength);
        }
      }
      return text;
    }
  }

  /// <summary>
  /// Header record 00. Columns 2-9 stay blank, then the fields follow without gaps: phase 10-11,
  /// KurzLang 12, Vergag 13-27, Dvnrag 28-35, Bieterag 36-38, Vergan 39-53, Dvnran 54-61, ozmaske
  /// 62-70, versdta 71-72, Loskz 73 and Satznummer 74-79.
  /// </summary>
  public class Za00 : Za
  {
    private const int KurzlangLength = 1;
    private const int VergagLength = 15;
    private const int DvnragLength = 8;
    private const int BieteragLength = 3;
    private const int VerganLength = 15;
    private const int DvnranLength = 8;
    private const int OzmaskeLength = 9;
    private const int VersdtaLength = 2;
    private const int LoskzLength = 1;

    public Za00(string dp, KurzLang kurzLang, string ozmaske, string versdta, string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "00", 0, ZaLength);
      Line = Line.Replace(Filler(2), GetElementText(dp, 2).PadRight(2,' '), 10, 2);
      // Only the first character of the enum value's name is kept.
      Line = Line.Replace(Filler(KurzlangLength), GetElementText(kurzLang.ToString(), KurzlangLength), 12, KurzlangLength);
      Line = Line.Replace(Filler(OzmaskeLength), GetElementText(ozmaske, OzmaskeLength).PadRight(OzmaskeLength, ' '), 62, OzmaskeLength);
      Line = Line.Replace(Filler(VersdtaLength), GetElementText(versdta, VersdtaLength).PadRight(VersdtaLength, ' '), 71, VersdtaLength);
      // The six-digit numbers from GetNextSatznummer fill this field exactly. A longer value would
      // be cut to its first six characters.
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }

    public string Bieterag { set { Line = Line.Replace(Filler(BieteragLength), GetElementText(value, BieteragLength).PadRight(BieteragLength, ' '), 36, BieteragLength); } }

    public string Dvnrag { set { Line = Line.Replace(Filler(DvnragLength), GetElementText(value, DvnragLength).PadRight(DvnragLength, ' '), 28, DvnragLength); } }

    public string Dvnran { set { Line = Line.Replace(Filler(DvnranLength), GetElementText(value, DvnranLength).PadRight(DvnranLength, ' '), 54, DvnranLength); } }

    /// <summary>
    /// The char is formatted with the invariant culture and takes the single column 73.
    /// </summary>
    public char Loskz { set { Line = Line.Replace(Filler(LoskzLength), GetElementText(value.ToString(System.Globalization.CultureInfo.InvariantCulture), 1).PadRight(LoskzLength, ' '), 73, LoskzLength); } }

    public string Vergag { set { Line = Line.Replace(Filler(VergagLength), GetElementText(value, VergagLength).PadRight(VergagLength, ' '), 13, VergagLength); } }

    public string Vergan { set { Line = Line.Replace(Filler(VerganLength), GetElementText(value, VerganLength).PadRight(VerganLength, ' '), 39, VerganLength); } }
  }

  /// <summary>
  /// Record 01: lvbez at 2-41 and lvdatum at 42-49, then the optional Datang 50-57, Datuhr 58-62,
  /// Datzus 63-70, Kzpreis 71 and Kzlohn 72, with the Satznummer at 74-79.
  /// </summary>
  public class Za01 : Za
  {
    private const int LvbezLength = 40;
    private const int LvdatumLength = 8;
    private const int DatangLength = 8;
    private const int DatuhrLength = 5;
    private const int DatzusLength = 8;
    private const int KzpreisLength = 1;
    private const int KzlohnLength = 1;

    public Za01(string lvbez, string lvdatum, string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "01", 0, ZaLength);
      Line = Line.Replace(Filler(LvbezLength), GetElementText(lvbez, LvbezLength).PadRight(LvbezLength, ' '), 2, LvbezLength);
      Line = Line.Replace(Filler(LvdatumLength), GetElementText(lvdatum, LvdatumLength).PadRight(LvdatumLength, ' '), 42, LvdatumLength);
          Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }

    public string Datang { set { Line = Line.Replace(Filler(DatangLength), GetElementText(value, DatangLength).PadRight(DatangLength, ' '), 50, DatangLength); } }

    public string Datuhr { set { Line = Line.Replace(Filler(DatuhrLength), GetElementText(value, DatuhrLength).PadRight(DatuhrLength, ' '), 58, DatuhrLength); } }

    public string Datzus { set { Line = Line.Replace(Filler(DatzusLength), GetElementText(value, DatzusLength).PadRight(DatzusLength, ' '), 63, DatzusLength); } }

    /// <summary>
    /// The decimal is printed invariantly and cut to its first character, so 1 gives "1", 0.5 gives
    /// "0" and 10 gives "1".
    /// </summary>
    public decimal Kzlohn { set { Line = Line.Replace(Filler(KzlohnLength), GetElementText(value.ToString(System.Globalization.CultureInfo.InvariantCulture), 1).PadRight(KzlohnLength, ' '), 72, KzlohnLength); } }

    public decimal Kzpreis { set { Line = Line.Replace(Filler(KzpreisLength), GetElementText(value.ToString(System.Globalization.CultureInfo.InvariantCulture), 1).PadRight(KzpreisLength, ' '), 71, KzpreisLength); } }
  }

  /// <summary>
  /// Record 02 holds up to 60 characters of project name at 2-61. Longer names end in "...".
  /// </summary>
  public class Za02 : Za
  {
    private const int ProbezLength = 60;

    public Za02(string probez, string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "02", 0, ZaLength);
      Line = Line.Replace(Filler(ProbezLength), GetElementText(probez, ProbezLength).PadRight(ProbezLength, ' '), 2, ProbezLength);
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }
  }

  /// <summary>
  /// Same layout as Za02 under code 03. The shared constructor passes an empty string, so the text
  /// range stays blank.
  /// </summary>
  public class Za03 : Za
  {
    private const int AgbezLength = 60;

    public Za03(string agbez, string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "03", 0, ZaLength);
      Line = Line.Replace(Filler(AgbezLength), GetElementText(agbez, AgbezLength).PadRight(AgbezLength, ' '), 2, AgbezLength);
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }
  }

  /// <summary>
  /// Record 08: a currency short code at 2-7 and its name at 8-57.
  /// </summary>
  public class Za08 : Za
  {
    private const int WaekuLength = 6;
    private const int WaebezLength = 50;

    public Za08(string waeku, string waebez, string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "08", 0, ZaLength);
      Line = Line.Replace(Filler(WaekuLength), GetElementText(waeku, WaekuLength).PadRight(WaekuLength, ' '), 2, WaekuLength);
      Line = Line.Replace(Filler(WaebezLength), GetElementText(waebez, WaebezLength).PadRight(WaebezLength, ' '), 8, WaebezLength);
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }
  }

  /// <summary>
  /// Record 11 opens a group: level id at 2-10, the fixed flag "N" padded across 11-15, then the
  /// level name at 16-29. Because that width is 14, the name is cut without an ellipsis. The
  /// running offset s advances by each field's width.
  /// </summary>
  public class Za11 : Za
  {
    private const int EbenenIdLength = 9;
    private const int NFillerLength = 5;
    private const int LvKategorieLength = 14;

    public Za11(string lvbez, string ebenenId, string satznummer) : base(satznummer)
    {
      int s = 0;
      Line = Line.Replace(Filler(ZaLength), "11", s, ZaLength);
      s += ZaLength;
      Line = Line.Replace(Filler(EbenenIdLength), GetElementText(ebenenId, EbenenIdLength).PadRight(EbenenIdLength, ' '), s, EbenenIdLength);
      s += EbenenIdLength;
      Line = Line.Replace(Filler(NFillerLength), GetElementText("N", NFillerLength).PadRight(NFillerLength, ' '), s, NFillerLength);
      s += NFillerLength;
      Line = Line.Replace(Filler(LvKategorieLength), GetElementText(lvbez, LvKategorieLength).PadRight(LvKategorieLength, ' '), s, LvKategorieLength);
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }
  }

  /// <summary>
  /// Record 12 carries the group's display name at 2-41. Longer names end in "...".
  /// </summary>
  public class Za12 : Za
  {
    private const int LvbezLength = 40;

    public Za12(string lvbez, string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "12", 0, ZaLength);
      Line = Line.Replace(Filler(LvbezLength), GetElementText(lvbez, LvbezLength).PadRight(LvbezLength, ' '), 2, LvbezLength);
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }
  }

  /// <summary>
  /// Record 20: the constructor sets only the code and Satznummer. Ta at 14, Textsyst at 18 and
  /// Stlnr at 19-35 are set through the setters.
  /// </summary>
  public class Za20 : Za
  {
    private const int TaLength = 1;
    private const int TextsystLength = 1;
    private const int StlnrLength = 17;

    public Za20(string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "20", 0, ZaLength);
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }

    public string Stlnr { set { Line = Line.Replace(Filler(StlnrLength), GetElementText(value, StlnrLength).PadRight(StlnrLength, ' '), 19, StlnrLength); } }

    public string Ta { set { Line = Line.Replace(Filler(TaLength), GetElementText(value, TaLength).PadRight(TaLength, ' '), 14, TaLength); } }

    public string Textsyst { set { Line = Line.Replace(Filler(TextsystLength), GetElementText(value, TextsystLength).PadRight(TextsystLength, ' '), 18, TextsystLength); } }
  }

  /// <summary>
  /// Record 21 for a position. It holds the ordinal at 2-10 and one-character flags at 11, 12 and
  /// 13, then Zz 14-17 and flags 18-22. The quantity sits right-aligned at 23-33, followed by the
  /// unit 34-37, Nachtrkz 38-40, flags 41-43, Stlnr 44-60, Posstat 61 and Kzbelo 62.
  /// </summary>
  public class Za21 : Za
  {
    private const int OzLength = 9;
    private const int Posart1Length = 1;
    private const int Posart2Length = 1;
    private const int PostypLength = 1;
    private const int ZzLength = 4;
    private const int EpaufglLength = 1;
    private const int ZuschlagLength = 1;
    private const int WievorLength = 1;
    private const int KzfrmengLength = 1;
    private const int MengeminLength = 1;
    private const int MengeLength = 11;
    private const int EinheitLength = 4;
    private const int NachtrkzLength = 3;
    private const int TaLength = 1;
    private const int TbLength = 1;
    private const int TextsystLength = 1;
    private const int StlnrLength = 17;
    private const int PosstatLength = 1;
    private const int KzbeloLength = 1;

    public Za21(string oz, string posart1, string posart2, string postyp, string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "21", 0, ZaLength);
      Line = Line.Replace(Filler(OzLength), GetElementText(oz, OzLength).PadRight(OzLength, ' '), 2, OzLength);
      // The offset passed as MengeLength equals 11, the column right after the ordinal.
      Line = Line.Replace(Filler(Posart1Length), GetElementText(posart1, Posart1Length), MengeLength, Posart1Length);
      Line = Line.Replace(Filler(Posart2Length), GetElementText(posart2, Posart2Length).PadRight(Posart2Length, ' '), 12, Posart2Length);
      Line = Line.Replace(Filler(PostypLength), GetElementText(postyp, PostypLength).PadRight(PostypLength, ' '), 13, PostypLength); 
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }

    public string Einheit { set { Line = Line.Replace(Filler(EinheitLength), GetElementText(value, EinheitLength).PadRight(EinheitLength, ' '), 34, EinheitLength); } }

    public string Epaufgl { set { Line = Line.Replace(Filler(EpaufglLength), GetElementText(value, EpaufglLength).PadRight(EpaufglLength, ' '), 18, EpaufglLength); } }

    public string Kzbelo { set { Line = Line.Replace(Filler(KzbeloLength), GetElementText(value, KzbeloLength).PadRight(KzbeloLength, ' '), 62, KzbeloLength); } }

    public string Kzfrmeng { set { Line = Line.Replace(Filler(KzfrmengLength), GetElementText(value, KzfrmengLength).PadRight(KzfrmengLength, ' '), 21, KzfrmengLength); } }

    /// <summary>
    /// Right-aligned with blanks: "2500" is written as seven blanks followed by 2500.
    /// </summary>
    public string Menge { set { Line = Line.Replace(Filler(MengeLength), GetElementText(value, MengeLength).PadLeft(MengeLength, ' '), 23, MengeLength); } }

    public string Mengemin { set { Line = Line.Replace(Filler(MengeminLength), GetElementText(value, MengeminLength).PadRight(MengeminLength, ' '), 22, MengeminLength); } }

    public string Nachtrkz { set { Line = Line.Replace(Filler(NachtrkzLength), GetElementText(value, NachtrkzLength).PadRight(NachtrkzLength, ' '), 38, NachtrkzLength); } }

    public string Posstat { set { Line = Line.Replace(Filler(PosstatLength), GetElementText(value, PosstatLength).PadRight(PosstatLength, ' '), 61, PosstatLength); } }

    public string Stlnr { set { Line = Line.Replace(Filler(StlnrLength), GetElementText(value, StlnrLength).PadRight(StlnrLength, ' '), 44, StlnrLength); } }

    /// <summary>
    /// PadRight without a character pads with blanks, the same as the other setters.
    /// </summary>
    public string Ta { set { Line = Line.Replace(Filler(TaLength), GetElementText(value, TaLength).PadRight(TaLength), 41, TaLength); } }

    public string Tb { set { Line = Line.Replace(Filler(TbLength), GetElementText(value, TbLength).PadRight(TbLength, ' '), 42, TbLength); } }

    public string Textsyst { set { Line = Line.Replace(Filler(TextsystLength), GetElementText(value, TextsystLength).PadRight(TextsystLength, ' '), 43, TextsystLength); } }

    public string Wievor { set { Line = Line.Replace(Filler(WievorLength), GetElementText(value, WievorLength).PadRight(WievorLength, ' '), 20, WievorLength); } }

    public string Zuschlag { set { Line = Line.Replace(Filler(ZuschlagLength), GetElementText(value, ZuschlagLength).PadRight(ZuschlagLength, ' '), 19, ZuschlagLength); } }

    public string Zz { set { Line = Line.Replace(Filler(ZzLength), GetElementText(value, ZzLength).PadRight(ZzLength, ' '), 14, ZzLength); } }
  }

  /// <summary>
  /// Record 22 for prices: ordinal at 2-10 and one-character sign fields before each amount. Vep at
  /// 12-21 and Vgb at 24-35 are zero-filled from the left, Vfreieme sits at 37-47, Vzuschp at 56-60
  /// and Vzuschsu at 62-73.
  /// </summary>
  public class Za22 : Za
  {
    private const int OzLength = 9;
    private const int VepminLength = 1;
    private const int VepLength = 10;
    private const int VepzpfLength = 1;
    private const int VgbminLength = 1;
    private const int VgbLength = 12;
    private const int VfrememiLength = 1;
    private const int VfreiemeLength = 11;
    private const int VzuschpmLength = 1;
    private const int VzuschpLength = 5;
    private const int VzuschsmLength = 1;
    private const int VzuschsuLength = 12;

    public Za22(string oz, string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "22", 0, ZaLength);
      Line = Line.Replace(Filler(OzLength), GetElementText(oz, OzLength).PadRight(OzLength, ' '), 2, OzLength);
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }

    /// <summary>
    /// VfreiemeLength is 11, so this flag lands at column 11, just before Vep.
    /// </summary>
    public string Vepmin { set { Line = Line.Replace(Filler(VepminLength), GetElementText(value, VepminLength).PadRight(VepminLength, ' '), VfreiemeLength, VepminLength); } }

    /// <summary>
    /// Zero-filled on the left, so "1234" becomes "0000001234". A value longer than 10 characters
    /// keeps only its first 10.
    /// </summary>
    public string Vep { set { Line = Line.Replace(Filler(VepLength), GetElementText(value, VepLength).PadLeft(VepLength, '0'), 12, VepLength); } }

    public string Vepzpf { set { Line = Line.Replace(Filler(VepzpfLength), GetElementText(value, VepzpfLength).PadRight(VepzpfLength), 22, VepzpfLength); } }

    public string Vgbmin { set { Line = Line.Replace(Filler(VgbminLength), GetElementText(value, VgbminLength).PadRight(VgbminLength), 23, VgbminLength); } }

    public string Vgb { set { Line = Line.Replace(Filler(VgbLength), GetElementText(value, VgbLength).PadLeft(VgbLength, '0'), 24, VgbLength); } }

    public string Vfrememi { set { Line = Line.Replace(Filler(VfrememiLength), GetElementText(value, VfrememiLength).PadRight(VfrememiLength), 36, VfrememiLength); } }

    public string Vfreieme { set { Line = Line.Replace(Filler(VfreiemeLength), GetElementText(value, VfreiemeLength).PadRight(VfreiemeLength, ' '), 37, VfreiemeLength); } }

    public string Vzuschpm { set { Line = Line.Replace(Filler(VzuschpmLength), GetElementText(value, VzuschpmLength).PadRight(VzuschpmLength), 55, VzuschpmLength); } }

    public string Vzuschp { set { Line = Line.Replace(Filler(VzuschpLength), GetElementText(value, VzuschpLength).PadRight(VzuschpLength), 56, VzuschpLength); } }

    public string Vzuschsm { set { Line = Line.Replace(Filler(VzuschsmLength), GetElementText(value, VzuschsmLength).PadRight(VzuschsmLength), 61, VzuschsmLength); } }

    public string Vzuschsu { set { Line = Line.Replace(Filler(VzuschsuLength), GetElementText(value, VzuschsuLength).PadRight(VzuschsuLength, ' '), 62, VzuschsuLength); } }
  }

  /// <summary>
  /// Record 25 is one line of short text at 2-71, where longer text ends in "...". The optional Knr
  /// goes at 72-73.
  /// </summary>
  public class Za25 : Za
  {
    private const int KurztextLength = 70;
    private const int KnrLength = 2;

    public Za25(string kurztext, string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "25", 0, ZaLength);
      Line = Line.Replace(Filler(KurztextLength), GetElementText(kurztext, KurztextLength).PadRight(KurztextLength, ' '), 2, KurztextLength);
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }

    public string Knr { set { Line = Line.Replace(Filler(KnrLength), GetElementText(value, KnrLength).PadRight(KnrLength, ' '), 72, KnrLength); } }
  }

  /// <summary>
  /// Record 26 is one line of long text at 5-59, after the optional Knr at 2-3 and Tekz at 4.
  /// </summary>
  public class Za26 : Za
  {
    private const int KnrLength = 2;
    private const int TekzLength = 1;
    private const int LangtextLength = 55;

    public Za26(string langtext, string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "26", 0, ZaLength);
      Line = Line.Replace(Filler(LangtextLength), GetElementText(langtext, LangtextLength).PadRight(LangtextLength, ' '), 5, LangtextLength);
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }

    public string Knr { set { Line = Line.Replace(Filler(KnrLength), GetElementText(value, KnrLength).PadRight(KnrLength, ' '), 2, KnrLength); } }

    public string Tekz { set { Line = Line.Replace(Filler(TekzLength), GetElementText(value, TekzLength).PadRight(TekzLength, ' '), 4, TekzLength); } }
  }

  /// <summary>
  /// Record 31 closes a group. It holds only the group id at 2-10 and the Satznummer.
  /// </summary>
  public class Za31 : Za
  {
    private const int LvbezLength = 40;
    private const int EbenenIdLength = 9;

    public Za31(string ebenenId, string satznummer) : base(satznummer)
    {
      int s = 0;
      Line = Line.Replace(Filler(ZaLength), "31", s, ZaLength);
      s += ZaLength;
      Line = Line.Replace(Filler(EbenenIdLength), GetElementText(ebenenId, EbenenIdLength).PadRight(EbenenIdLength, ' '), s, EbenenIdLength);
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }
  }

  /// <summary>
  /// Trailer 99. Its fields run without gaps from Lvsumme at 2-13 to anzteil at 69-73, followed by
  /// the Satznummer at 74-79. Lvsumme and Angebots are right-aligned with blanks; the other fields
  /// are left-aligned.
  /// </summary>
  public class Za99 : Za
  {
    private const int LvsummeLength = 12;
    private const int AufabfakLength = 7;
    private const int UstLength = 4;
    private const int AngebotsLength = 12;
    private const int AufabdmmLength = 1;
    private const int AufabdmLength = 12;
    private const int PauschmiLength = 1;
    private const int PauschLength = 12;
    private const int SkontoLength = 4;
    private const int ZafristLength = 2;
    private const int AnzteilLength = 5;

    public Za99(string anzteil, string satznummer) : base(satznummer)
    {
      Line = Line.Replace(Filler(ZaLength), "99", 0, ZaLength);
      Line = Line.Replace(Filler(AnzteilLength), GetElementText(anzteil, AnzteilLength).PadRight(AnzteilLength, ' '), 69, AnzteilLength);
      Line = Line.Replace(Filler(SatznrLength), GetElementText(Satznummer, SatznrLength).PadRight(SatznrLength, ' '), 74, SatznrLength);
    }

    public string Angebots { set { Line = Line.Replace(Filler(AngebotsLength), GetElementText(value, AngebotsLength).PadLeft(AngebotsLength, ' '), 25, AngebotsLength); } }

    public string Aufabdm { set { Line = Line.Replace(Filler(AufabdmLength), GetElementText(value, AufabdmLength).PadRight(AufabdmLength, ' '), 38, AufabdmLength); } }

    public string Aufabdmm { set { Line = Line.Replace(Filler(AufabdmmLength), GetElementText(value, AufabdmmLength).PadRight(AufabdmmLength, ' '), 37, AufabdmmLength); } }

    public string Aufabfak { set { Line = Line.Replace(Filler(AufabfakLength), GetElementText(value, AufabfakLength).PadRight(AufabfakLength, ' '), 14, AufabfakLength); } }

    public string Lvsumme
    {
      set
      {
        // A 12-character field over 20 is not, so an over-long sum is cut rather than given an
        // ellipsis; "150.00" becomes six blanks followed by the text.
        Line = Line.Replace(Filler(LvsummeLength), GetElementText(value, LvsummeLength).PadLeft(LvsummeLength, ' '), 2, LvsummeLength);
      }
    }

    public string Pausch { set { Line = Line.Replace(Filler(PauschLength), GetElementText(value, PauschLength).PadRight(PauschLength, ' '), 51, PauschLength); } }

    public string Pauschmi { set { Line = Line.Replace(Filler(PauschmiLength), GetElementText(value, PauschmiLength).PadRight(PauschmiLength, ' '), 50, PauschmiLength); } }

    public string Skonto { set { Line = Line.Replace(Filler(SkontoLength), GetElementText(value, SkontoLength).PadRight(SkontoLength, ' '), 63, SkontoLength); } }

    public string Ust { set { Line = Line.Replace(Filler(UstLength), GetElementText(value, UstLength).PadRight(UstLength, ' '), 21, UstLength); } }

    public string Zafrist { set { Line = Line.Replace(Filler(ZafristLength), GetElementText(value, ZafristLength).PadRight(ZafristLength, ' '), 67, ZafristLength); } }
  }

  /// <summary>
  /// The line stays 80 blanks, because no record code is written and the Satznummer is null.
  /// </summary>
  internal class ZaT0 : Za
  {
    public ZaT0(string satznummer) : base(null)
    {
    }
  }
}
