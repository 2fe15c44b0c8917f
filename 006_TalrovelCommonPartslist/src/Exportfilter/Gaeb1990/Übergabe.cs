/*
 * Collects the records of one export in Lines in output order and gives each a running six-digit
 * Satznummer. The constructor writes header records 00, 01, 02, 03 and 08. Callers then walk the
 * hierarchy through BeginneEbene, ExportEbene and BeendeEbene, which keep per-level item counters
 * in the shared GliederungsEbenenStatus array and build ordinal ids from them. CreateStream
 * appends the 99 record and writes every line in code page 1252. Subclasses supply the 01, 22 and
 * 99 records.
 */
using Talrovel.Common.Partslist.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Talrovel.Common.Partslist.Exportfilter.Gaeb1990
{
  public abstract class Übergabe
  {
    public string FileExtension;
    private int _currentSatznummer;
    private readonly string[] _zuExportierendeEbenen;
    private readonly TryGetLangTextHandler _tryGetLangTextHandler;
    private readonly GliederungsEbenenStatus[] _gliederungsEbenenStatus;
    protected int _counter;

    protected abstract void AddZa01(GaebExportDaten exportDaten);

    /// <summary>
    /// AddZa01 and Datenaustauschphase are overrides called from here, so they run before the
    /// subclass constructor body and must not depend on anything it sets. With
    /// LeistungsVerzeichnis, the header records take Satznummern 000001 to 000005.
    /// </summary>
    protected Übergabe(GaebExportDaten exportDaten, TryGetLangTextHandler tryGetLangTextHandler, GliederungsEbenenStatus[] gliederungsEbenenStatus)
    {
      _zuExportierendeEbenen = exportDaten.ZuExportierendeEbenen;
      _tryGetLangTextHandler = tryGetLangTextHandler;
      _gliederungsEbenenStatus = gliederungsEbenenStatus;
      Lines = new List<Za>();
      KurzLang = KurzLang.L;
      WährungKurz = exportDaten.WaehrungKurz;
      WährungLang = exportDaten.WaehrungLang;
      Za00 = new Za00(Datenaustauschphase, KurzLang, "112233PPI", "90", GetNextSatznummer());
      Lines.Add(Za00);
      AddZa01(exportDaten);
      Za02 = new Za02(exportDaten.Projektbezeichnung, GetNextSatznummer());
      Lines.Add(Za02);
      Za03 = new Za03(string.Empty, GetNextSatznummer());
      Lines.Add(Za03);
      Za08 = new Za08(WährungKurz, WährungLang, GetNextSatznummer());
      Lines.Add(Za08);
    }

    protected abstract string Datenaustauschphase { get; }

    public KurzLang KurzLang { get; set; }

    public List<Za> Lines { get; set; }

    public string WährungKurz { get; set; }

    public string WährungLang { get; set; }

    public Za00 Za00 { get; set; }

    public Za01 Za01 { get; set; }


    public Za02 Za02 { get; set; }
    public Za03 Za03 { get; set; }

    public Za08 Za08 { get; set; }

    public Za21 Za21 { get; set; }

    public List<Za25> Za25s { get; set; }

    public List<Za26> Za26s { get; set; }

    public Za99 Za99 { get; set; }

    public MemoryStream CreateStream()
    {
      // Call this once, after all items are exported, because each call appends another 99 record
      // to Lines.
      AddZa99();
      var stream = new MemoryStream();
      var sw = new StreamWriter(stream, Encoding.GetEncoding(1252));
      foreach (var line in Lines.Select(l => l.Line.ToString()))
      {
        sw.WriteLine(line);
      }

      sw.Flush();
      stream.Seek(0, SeekOrigin.Begin);
      return stream;
    }

    protected abstract void AddZa99();

    private void AddKurztexte(Stück item)
    {
      // Each part the designation yields becomes its own 25 record. Za25s is created only in
      // ExportStück, so this runs only from there.
      var parts = item.ArtikelBezeichnung.SplitString2Array();
      foreach (var part in parts)
      {
        var za25 = new Za25(part, GetNextSatznummer());
        Za25s.Add(za25);
        Lines.Add(za25);
      }
    }

    private void AddLangtexte(Stück item)
    {
      // A null long text becomes empty before it is split.
      var langText = _tryGetLangTextHandler.Invoke(item.DatanormLink) ?? string.Empty;
      var parts = langText.SplitString2Array();
      foreach (var part in parts)
      {
        var za26 = new Za26(part, GetNextSatznummer());
        Za26s.Add(za26);
        Lines.Add(za26);
      }
    }

    protected string GetNextSatznummer()
    {
      _currentSatznummer++;
      // The first call returns "000001", and the counter is never reset for the life of the
      // instance.
      return _currentSatznummer.ToString("000000", CultureInfo.InvariantCulture);
    }

    public void BeginneEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
    {
      // Resets the counters of this level and every deeper level down to the item's last, so
      // numbering under a new group starts again from 1.
      for (var ebene = indexGliederungsEbene; ebene <= indexLetzteEbeneVonStück; ebene++)
      {
        _gliederungsEbenenStatus[ebene].AnzahlItems = 0;
      }
    }

    private string GetEbenenId(int indexGliederungsEbene)
    {
      var ebenenId = "";
      // Concatenates the padded counters from the top level down. For example, counters 1 and 3
      // with 2 and 3 digits give "01003".
      for (var i = 0; i <= indexGliederungsEbene; i++)
      {
        ebenenId += GetRNoPart(i);
      }

      return ebenenId;
    }

    abstract protected void ExportZa22(string ebenenId, IGroupAble stück);

    private string GetRNoPart(int indexGliederungsEbene)
    {
      var anzahlItems = _gliederungsEbenenStatus[indexGliederungsEbene].AnzahlItems;
      var anzahlEbenenZähler = _gliederungsEbenenStatus[indexGliederungsEbene].ZiffernAnzahlEbenenZähler;
      // The counter is zero-padded to the level's digit count, so count 3 with 2 digits gives
      // "03".
      return anzahlItems.ToString($"D{anzahlEbenenZähler:D}");
    }

    public void ExportEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
    {
      // Levels above the item's last level are group headings. The counter is bumped before the id
      // is built, so the first group is numbered 1. An 11 record then takes the level's name and
      // id, and a 12 record takes the group's display name.
      if (indexGliederungsEbene < indexLetzteEbeneVonStück)
      {
        _gliederungsEbenenStatus[indexGliederungsEbene].AnzahlItems++;
        var ebenenId = GetEbenenId(indexGliederungsEbene);
        var za11 = new Za11(_zuExportierendeEbenen[indexGliederungsEbene], ebenenId, GetNextSatznummer());
        Lines.Add(za11);
        var lvbez = stück.GliederungsEbenen[indexGliederungsEbene].DisplayName;
        var za12 = new Za12(lvbez, GetNextSatznummer());
        Lines.Add(za12);
      }
      else
      {
        ExportStück(stück, indexGliederungsEbene);
      }
    }

    private void ExportStück(IGroupAble stück, int indexGliederungsEbene)
    {
      // Fresh lists per item, so Za25s and Za26s hold only this item's text records.
      Za25s = new List<Za25>();
      Za26s = new List<Za26>();

      _counter++;

      // The quantity goes out with three implied decimals: 2.5 becomes 2500, written right-aligned
      // in the 11-character Menge field.
      var menge = (int)Math.Round(stück.AnzahlGesamt * 1000, 0);
      _gliederungsEbenenStatus[indexGliederungsEbene].AnzahlItems++;
      var ebenenId = GetEbenenId(indexGliederungsEbene);
      Za21 = new Za21(ebenenId, "N", "N", "N", GetNextSatznummer())
      {
        Einheit = PartsExportFilter.KonvertiereMengenEinheit(stück.Stück.MengenEinheit),
        Menge = menge.ToString()
      };
      Lines.Add(Za21);
      // Records per item come in this order: 21, whatever ExportZa22 writes, the short-text lines,
      // then the long-text lines.
      ExportZa22(ebenenId, stück);
      AddKurztexte(stück.Stück);
      AddLangtexte(stück.Stück);
    }

    public void BeendeEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
    {
      // The 31 record that closes a group carries the parent level's id. At level 0 there is no
      // parent, so only the counters are reset.
      var parentEbeneIndex = indexGliederungsEbene - 1;
      if (parentEbeneIndex >= 0)
      {
        var ebenenId = GetEbenenId(parentEbeneIndex);
        var za31 = new Za31(ebenenId, GetNextSatznummer());
        Lines.Add(za31);
      }
      for (var ebene = indexGliederungsEbene; ebene <= indexLetzteEbeneVonStück; ebene++)
      {
        _gliederungsEbenenStatus[ebene].AnzahlItems = 0;
      }
    }


  }
}
