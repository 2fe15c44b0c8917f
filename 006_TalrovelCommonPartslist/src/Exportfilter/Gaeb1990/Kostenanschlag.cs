/*
 * Builds the GAEB 90 cost estimate of exchange phase 82. It writes a Za01 header with the creation
 * date as dd.MM.yy, one Za22 record per piece with unit and total price, and a closing Za99 with
 * the sum of all total prices. Amounts are written as whole cents.
 */
using System;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Exportfilter.Gaeb1990
{
  public class Kostenanschlag : Übergabe
  {
    /// <summary>
    /// ExportZa22 adds to this sum as the pieces arrive, and AddZa99 writes it, so AddZa99 has to
    /// come after the last piece.
    /// </summary>
    private decimal _lvSumme;

    public Kostenanschlag(GaebExportDaten exportDaten, TryGetLangTextHandler tryGetLangTextHandler, GliederungsEbenenStatus[] gliederungsEbenenStatus) : base(exportDaten, tryGetLangTextHandler, gliederungsEbenenStatus)
    {
      FileExtension = ".D82";
    }

    protected override string Datenaustauschphase { get { return "82"; } }

    protected override void AddZa01(GaebExportDaten exportDaten)
    {
      Za01 = new Za01("Kostenanschlag", exportDaten.Erstellungsdatum.ToString("dd.MM.yy"), GetNextSatznummer());
      Lines.Add(Za01);
    }

    // Einheitspreis und Gesamtbetrag in Cent, ohne Komma.
    protected override void ExportZa22(string ebenenId, IGroupAble stück)
    {
      _lvSumme += stück.Stück.GesamtPreis;
      var za22 = new Za22(ebenenId, GetNextSatznummer())
      {
        Vep = InCent(stück.Stück.Einzelpreis),
        Vgb = InCent(stück.Stück.GesamtPreis)
      };
      Lines.Add(za22);
    }

    protected override void AddZa99()
    {
      Za99 = new Za99(_counter.ToString("00000"), GetNextSatznummer()) { Lvsumme = InCent(_lvSumme) };
      Lines.Add(Za99);
    }

    /// <summary>
    /// Math.Round rounds halves to even: 12.345 becomes 1234.5 and then 1234, while 12.355 becomes
    /// 1235.5 and then 1236.
    /// </summary>
    private static string InCent(decimal betrag)
    {
      return ((long)Math.Round(betrag * 100, 0)).ToString();
    }
  }
}
