/*
 * Runs two independent checks over all VentilGrunddaten records under the root and returns their
 * messages in one list. The RegulierungStatisch check runs first, then the Rueckflussverhinderere
 * check. Both helpers append to the shared result list instead of returning their own.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt17;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Validation.Blatt17
{
  [Blattnummer(17)]
  public class LinearValidator : IValidator
  {
    public string Name => "Linear Kompatibilität";
    public bool Active => true;

    public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
    {
      var result = new List<Vdi3805Message>();
      var ventilDaten = root.GetFlattenSubRecords().OfType<VentilGrunddaten>().ToArray();

      // 12: Drosselarmatur
      ValidateManuelleDrosselarmatur(ventilDaten, result);
      // 13: Rückflussverhinderer
      ValidateRueckflussverhinderer(ventilDaten, result);

      return result;
    }

    // 13: Für die Linear Abfrage muss auf der X-Achse wenigstens der Nullpunkt vorhanden sein.
    private void ValidateRueckflussverhinderer(VentilGrunddaten[] ventildaten, List<Vdi3805Message> result)
    {
      // This holds every valve of type Rueckflussverhinderere; whether a zero point exists is
      // decided by the filter below.
      var ventileMitNullpunkt = ventildaten.Where(v => v.ArmaturentypEnum == ArmaturenType.Rueckflussverhinderere);
      // A valve is flagged when none of its direct TypspezifischeDatenC records has a Massenstrom
      // equal to 0. A null Massenstrom counts as non-zero, and a valve with no C records is
      // flagged too, because All is true on an empty sequence. For example, mass flows 0, 50 and
      // 100 pass, while 10 and 50 fail.
      result.AddRange(
        ventileMitNullpunkt.Where(dm =>
            dm.SubRecords.OfType<TypspezifischeDatenC>().All(d => d.Massenstrom != 0))
          .Select(r => new Vdi3805Message(
            $"Die Kennlinie für Rückflussverhinderer muss auf der X-Achse bis in den Nullpunkt geführt sein: {r.ParentRecord} (DN {r})",
            r)));
    }

    // 12: Regel 13 auf 1 für Regulierventile und Drosselarmaturen
    private void ValidateManuelleDrosselarmatur(VentilGrunddaten[] ventildaten, List<Vdi3805Message> result)
    {
      var ventilDatenDrossel = ventildaten.Where(v => v.ArmaturentypEnum == ArmaturenType.RegulierungStatisch);
      // Only a VoreinstellbarEinsatz of exactly 0 is reported here; any other value passes this
      // check.
      result.AddRange(
        ventilDatenDrossel.Where(da => da.VoreinstellbarEinsatz == 0)
          .Select(r => new Vdi3805Message(
            $"Eine Drosselarmatur ist im allgemeinen voreinstellbar. Daher muss diese Eigenschaft auf '1' stehen: {r.ParentRecord} (DN {r})",
            r)));
    }
  }
}
