/*
 * Flags valves of the two listed Armaturen types whose Kvs value is missing, with one message per
 * valve. Valves of every other type may leave Kvs empty without being reported.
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
  public class KvsValidator : IValidator
  {
    public string Name => "Kvs-Werte";
    public bool Active => true;

    public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
    {
      var result = new List<Vdi3805Message>();
      var ventilDaten = root.GetFlattenSubRecords().OfType<VentilGrunddaten>().ToArray();

      // Only these two types must carry a Kvs value, so adding a type to this array extends the
      // check to it.
      var typesWithKvsWert = new ArmaturenType[]
        { ArmaturenType.Absperr_Regulierventil, ArmaturenType.Automatischerdurchflussbegrenzer };

      // Each message references the offending valve record itself, and its text names the valve's
      // parent record next to the valve.
      result.AddRange(
        ventilDaten.Where(g => !g.Kvs.HasValue && typesWithKvsWert.Contains(g.ArmaturentypEnum))
          .Select(r => new Vdi3805Message(
            string.Format($"Armatur hat keinen Kvs-Wert: {r.ParentRecord} ({r})"),
            r)));

      return result;
    }
  }
}
