/*
 * Reports each VentilGrunddaten record found anywhere under the root that holds more than one
 * TypspezifischeDatenF record among its direct sub-records. It adds a single message per such
 * valve, whatever the exact count.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Validation.Blatt17
{
  [Blattnummer(17)]
  public class DoppelteTypFDatenValidator : IValidator
  {
    public string Name => "Doppelte Typ F Daten";
    public bool Active => true;

    public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
    {
      var result = new List<Vdi3805Message>();

      foreach (var ventilDaten in root.GetFlattenSubRecords().OfType<VentilGrunddaten>().ToArray())
      {
        // Only direct children of the valve are counted. For example, three F records give a count
        // of 3, which still yields just one message.
        var number = ventilDaten.SubRecords.OfType<TypspezifischeDatenF>().Count();
        if (number > 1)
        {
          result.Add(
            new Vdi3805Message("Der Datensatz 'TypspezifischeDatenF => 710.06' darf nur einmal für eine Armatur vorhanden sein.", ventilDaten));
        }
      }

      return result;
    }
  }
}
