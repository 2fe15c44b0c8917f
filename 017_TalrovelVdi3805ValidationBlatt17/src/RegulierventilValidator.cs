/*
 * Checks regulating valves against two rules and collects all findings in one list. Valves of type
 * Regulierventil must have a number of distinct preset curves that matches their
 * VoreinstellbarEinsatz flag. Valves of type RegulierungStatisch must list curves whose
 * KvEinstellwertB values do not rise in Index order. The flag check runs first, so its messages
 * come before the curve messages.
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
  public class RegulierventilValidator : IValidator
  {
    public string Name => "Regulierventile";
    public bool Active => true;

    public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
    {
      var result = new List<Vdi3805Message>();
      var ventilDaten = root.GetFlattenSubRecords().OfType<VentilGrunddaten>().ToArray();

      // Regel 5: Voreinstellbar => 2 Daten, nicht voreinstellbar => 1 Datensatz
      ValidateVoreinstellbarFlag(ventilDaten, result);

      // Regel 20: Für statische Regulierventile sind fallende Kennlinien anzugeben
      ValidateKennlinieFürStatischeVentile(ventilDaten, result);

      return result;
    }

    private void ValidateKennlinieFürStatischeVentile(VentilGrunddaten[] ventilDaten, List<Vdi3805Message> result)
    {
      foreach (var ventilDatum in ventilDaten
                 .Where(g => g.ArmaturentypEnum == ArmaturenType.RegulierungStatisch))
      {
        // Starting at positive infinity lets the first curve of each valve pass, whatever its
        // value.
        double? previousKvs = double.PositiveInfinity;

        // Curves are compared in Index order rather than storage order, and equal neighbouring
        // values pass, so the values need only be non-increasing. For example, 5, 3, 3 passes,
        // while 5, 3, 4 fails at 4.
        foreach (var kennlinie in ventilDatum.SubRecords.OfType<TypspezifischeDatenA>()
                   .OrderBy(v => v.Index))
        {
          // If a KvEinstellwertB is null, the lifted comparison is false. Storing that null as
          // previousKvs then makes every later comparison for the same valve false as well.
          if (kennlinie.KvEinstellwertB > previousKvs)
          {
            result.Add(new Vdi3805Message(
              string.Format($"Kennlinien nicht stätig absteigend: {ventilDatum.ParentRecord} ({ventilDatum})"),
              ventilDatum));
            // Stops at the first rise, so each valve produces at most one message.
            break;
          }

          previousKvs = kennlinie.KvEinstellwertB;
        }
      }
    }

    private void ValidateVoreinstellbarFlag(VentilGrunddaten[] ventildaten, List<Vdi3805Message> result)
    {
      foreach (var ventildatum in ventildaten.Where(g => g.ArmaturentypEnum == ArmaturenType.Regulierventil))
      {
        if (ventildatum.VoreinstellbarEinsatz == 0)
        {
          // Curves are counted by distinct EinstellungANumerisch values, so several records with
          // the same setting count as one curve.
          var count = ventildatum.SubRecords.OfType<TypspezifischeDatenA>().GroupBy(a => a.EinstellungANumerisch)
            .Count();
          if (count > 1)
          {
            result.Add(new Vdi3805Message(
              string.Format(
                $"Nicht voreinstellbare Armatur hat mehr als eine Kennlinie: {ventildatum.ParentRecord} ({ventildatum})"),
              ventildatum));
          }
        }

        // Valves whose flag is neither 0 nor 1 are checked by neither branch.
        if (ventildatum.VoreinstellbarEinsatz == 1)
        {
          var count = ventildatum.SubRecords.OfType<TypspezifischeDatenA>().GroupBy(a => a.EinstellungANumerisch)
            .Count();
          // A presettable valve is reported when it has zero or one distinct setting, so a valve
          // with no A records fails this check as well.
          if (count <= 1)
          {
            result.Add(new Vdi3805Message(
              string.Format(
                $"Voreinstellbare Armatur hat nur eine Kennlinie: {ventildatum.ParentRecord} ({ventildatum})"),
              ventildatum));
          }
        }
      }
    }
  }
}
