/*
 * Determines accessory pieces for a parts list from an accessory rule repository and applies them.
 * Each piece is looked up in the repository, and every matching rule creates accessory pieces that
 * inherit the original's document, CAD handles, trade and saved properties. A rule can also mark
 * the original for removal. The results are collected for the whole list before the list is
 * changed.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Properties;
using Talrovel.Material.Articles.Model.Accessories;

namespace Talrovel.Common.Partslist.Services.Zubehör
{
  public class ZubehörErmittlungsService
  {
    private readonly ProgressHandler _progressHandler;

    public ZubehörErmittlungsService(ProgressHandler progressHandler)
    {
      _progressHandler = progressHandler;
    }

    public void Execute(Stückliste stückliste, IRegelRepository regelRepository)
    {
      // Computing the complete result first avoids changing the list while it is enumerated. It
      // also means accessories added now are not themselves checked against the rules in this
      // pass.
      ZubehörErmittlungsErgebnis ergebnis = GetZubehör(stückliste, regelRepository);
      stückliste.Add(ergebnis.HinzuZuFügendeStücke);
      stückliste.Remove(ergebnis.ZuEntfernendeStücke);
    }

    public ZubehörErmittlungsErgebnis GetZubehör(Stückliste stückliste, IRegelRepository regelRepository)
    {
      var ergebnisse = new ZubehörErmittlungsErgebnis(Enumerable.Empty<Stück>(),Enumerable.Empty<Stück>());
      var index = 0;
      foreach (Stück stück in stückliste)
      {
        if (_progressHandler != null)
        {
          index++;
          // Reports a 1-based position and the total count, and only when a progress handler was
          // given.
          _progressHandler(Resources.ZubehörErmittlungsService_Ermittle_Zubehör, index, stückliste.Count);
        }
        var ergebnis = GetZubehör(stück, regelRepository);
        ergebnisse = ZubehörErmittlungsErgebnis.Concat(ergebnisse, ergebnis);
      }

      return ergebnisse;
    }

    public ZubehörErmittlungsErgebnis GetZubehör(Stück stück, IRegelRepository regelRepository)
    {
      var hinzuZufügendeStücke = new List<Stück>();
      var zuEntfernendeStücke = new List<Stück>();

      IEnumerable<AccessoryRule> rules = regelRepository.GetRules(stück);
      
      foreach (AccessoryRule rule in rules)
      {
        // A relative rule scales with the piece, so Menge 3 yields quantity 3. Any other kind
        // yields 1. Converting a NaN or out-of-range Menge to decimal throws OverflowException.
        Stück[] zubehörStücke = rule.CreateZubehörStücke(rule.GetMengenAngabenType() == ArticleKind.Relative ? (decimal)stück.Menge : 1.0m);
        foreach (Stück zubehörStück in zubehörStücke)
        {
          InheritValues(stück, zubehörStück);
        }
        hinzuZufügendeStücke.AddRange(zubehörStücke);
        // Several suppressing rules add the same piece more than once; the result's deduplication
        // removes the repeats.
        if (rule.SuppressOriginal)
          zuEntfernendeStücke.Add(stück);
      }
      return new ZubehörErmittlungsErgebnis(hinzuZufügendeStücke, zuEntfernendeStücke);
    }

    private static void InheritValues(Stück stück, Stück zubehörStück)
    {
      // A new handle list is created so that the accessory does not share the original's list
      // instance.
      zubehörStück.CadHandles = new List<string>(stück.CadHandles);
      zubehörStück.DocumentName = stück.DocumentName;
      zubehörStück.DocumentDisplayName = stück.DocumentDisplayName;
      zubehörStück.Gewerk = stück.Gewerk;
      zubehörStück.Medium = stück.Medium;
      zubehörStück.BauabschnittId = stück.BauabschnittId;
      // Only the properties named in PropertiesToSave are copied.
      foreach (var propertyName in stück.PropertiesToSave)
      {
        zubehörStück.SetProperty(propertyName,stück.GetProperty(propertyName));
      }
    }
  }
}
