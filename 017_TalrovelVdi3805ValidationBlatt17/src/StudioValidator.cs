/*
 * Checks two valve kinds for required data. Every TypspezifischeDatenC record under a
 * Druckminderer must carry both Massenstrom and Differenzdruck. Every Entnahmearmatur must have
 * exactly one TypspezifischeDatenB record that has both BerechnungsdurchflussVr and
 * Mindestfließdruck. The flattened record list is built once and shared by both checks, and the
 * curve messages come before the Entnahmearmatur messages.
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
  public class StudioValidator : IValidator
  {
    public string Name => "STUDIO Kompatibilität (Blatt 17)";
    public bool Active => true;

    public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
    {
      var result = new List<Vdi3805Message>();
      var flatten = root.GetFlattenSubRecords().ToArray();
      var ventilDaten = flatten.OfType<VentilGrunddaten>().ToArray();

      // Regel 2: Kennlinien
      ValidateKennlinienDatensätze(ventilDaten, result);

      // Entnahmearmaturen
      ValidateEntnahmeArmaturen(flatten.OfType<VentilGrunddaten>(), result);

      return result;
    }

    private void ValidateEntnahmeArmaturen(IEnumerable<VentilGrunddaten> ventilGrunddatens, List<Vdi3805Message> result)
    {
      foreach (var ventilGrunddaten in ventilGrunddatens.Where(v =>
                 v.ArmaturentypEnum == ArmaturenType.Entnahmearmatur))
      {
        var einträge = ventilGrunddaten.SubRecords.OfType<TypspezifischeDatenB>().ToList();
        // Zero records and several records both produce one message on the valve, and the field
        // checks below are then skipped.
        if (einträge.Count() != 1)
        {
          result.Add(new Vdi3805Message(
            $"Für die Entnahmearmatur '{ventilGrunddaten.ParentRecord} ({ventilGrunddaten})' muss genau ein 710.02 Datensatz existieren.",
            ventilGrunddaten));
        }
        else
        {
          // Single cannot throw here, because the count has just been checked to be exactly 1.
          var typB = einträge.Single();

          // The two field checks are independent, so a record missing both values yields two
          // messages. These messages point at the B record rather than the valve.
          if (!typB.BerechnungsdurchflussVr.HasValue)
          {
            result.Add(new Vdi3805Message(
              $"Für die Entnahmearmatur '{ventilGrunddaten.ParentRecord} ({ventilGrunddaten})' fehlt die Angabe des Berechnungsdurchflusses VR.",
              typB));
          }

          if (!typB.Mindestfließdruck.HasValue)
          {
            result.Add(new Vdi3805Message(
              $"Für die Entnahmearmatur '{ventilGrunddaten.ParentRecord} ({ventilGrunddaten})' fehlt die Angabe des Mindestfließdruckes.",
              typB));
          }
        }
      }
    }

    private void ValidateKennlinienDatensätze(VentilGrunddaten[] ventildaten, List<Vdi3805Message> result)
    {
      // Für eine Kennlinie müssen Massenstrom und Differenzdruck vorhanden sein
      result.AddRange(
        ventildaten.Where(vd => vd.ArmaturentypEnum == ArmaturenType.Druckminderer)
          .SelectMany(r => r.SubRecords.OfType<TypspezifischeDatenC>())
          .Where(c => !c.Massenstrom.HasValue)
          .Select(r => new Vdi3805Message($"Massenstrom fehlt: {r}", r)));

      result.AddRange(
        ventildaten.Where(vd => vd.ArmaturentypEnum == ArmaturenType.Druckminderer)
          .SelectMany(r => r.SubRecords.OfType<TypspezifischeDatenC>())
          .Where(c => !c.Differenzdruck.HasValue)
          .Select(r => new Vdi3805Message($"Differenzdruck fehlt: {r}", r)));
    }
  }
}
