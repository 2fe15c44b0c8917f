/*
 * Specialises the shared export for exchange phase 81 with extension .D81. It supplies the 01
 * header record and the closing 99 record, which holds the item count, and writes no 22 record for
 * items.
 */
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Exportfilter.Gaeb1990
{
  public class LeistungsVerzeichnis : Übergabe
  {
    public LeistungsVerzeichnis(GaebExportDaten exportDaten, TryGetLangTextHandler tryGetLangTextHandler, GliederungsEbenenStatus[] gliederungsEbenenStatus) : base(exportDaten, tryGetLangTextHandler,gliederungsEbenenStatus)
    {
      FileExtension = ".D81";
    }

    protected override string Datenaustauschphase { get { return "81"; } }

    protected override void AddZa01(GaebExportDaten exportDaten)
    {
      // The "dd.MM.yy" format yields 8 characters, exactly the width of the Za01 date field.
      Za01 = new Za01("Leistungsverzeichnis", exportDaten.Erstellungsdatum.ToString("dd.MM.yy"), GetNextSatznummer());
      Lines.Add(Za01);
    }

    protected override void ExportZa22(string ebenenId, IGroupAble stück)
    { 
     } 
    protected override void AddZa99()
    {
      // _counter is zero-padded to five digits, which exactly fills the anzteil field.
      Za99 = new Za99(_counter.ToString("00000"), GetNextSatznummer());
      Lines.Add(Za99);
    }
  }
}
