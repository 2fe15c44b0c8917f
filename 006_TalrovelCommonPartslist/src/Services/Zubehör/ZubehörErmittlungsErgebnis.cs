/*
 * Holds the pieces that an accessory determination wants to add and those it wants to remove. Both
 * are copied into arrays so that later changes to the source sequences do not affect the result.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Services.Zubehör
{
  public class ZubehörErmittlungsErgebnis
  {
    public ZubehörErmittlungsErgebnis(
      IEnumerable<Stück> hinzuZuFügendeStücke,
      IEnumerable<Stück> zuEntfernendeStücke)
    {
      HinzuZuFügendeStücke = hinzuZuFügendeStücke.ToArray();
      // Pieces to remove are deduplicated with Stück's default equality, while pieces to add keep
      // their duplicates.
      ZuEntfernendeStücke = zuEntfernendeStücke.Distinct().ToArray();
    }

    public IEnumerable<Stück> HinzuZuFügendeStücke { get; }
    public IEnumerable<Stück> ZuEntfernendeStücke { get; }

    /// <summary>
    /// Returns a new result, and removals are deduplicated again after concatenation.
    /// </summary>
    public static ZubehörErmittlungsErgebnis Concat(ZubehörErmittlungsErgebnis ergebnis1, ZubehörErmittlungsErgebnis ergebnis2)
    {
      return new ZubehörErmittlungsErgebnis(
        ergebnis1.HinzuZuFügendeStücke.Concat(ergebnis2.HinzuZuFügendeStücke), 
        ergebnis1.ZuEntfernendeStücke.Concat(ergebnis2.ZuEntfernendeStücke));
    }
  }
}
