/*
 * Merges pieces of a parts list that share document name, CAD handles and Datanorm link into one
 * combined piece when the group qualifies, and passes every other piece through unchanged. Groups
 * keep the order in which their first piece appears.
 */
using System.Linq;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Services.Optimierung
{
  internal class DoppelteStückeKumulierungsService
  {
    public Stückliste KumuliereDoppelteStücke(Stückliste stückliste)
    {
      var gruppen = stückliste.Select(stück =>
          new { stück, groupKey = stück.DocumentName + ";" + string.Join(";", stück.CadHandles)+";"+ stück.DatanormLink })
        .GroupBy(a => a.groupKey, a => a.stück);

      var stücklisteKumuliert = new Stückliste();

      foreach (var gruppe in gruppen)
      {
        Stück[] stücke = gruppe.ToArray();
        if (SindKumulierbareStücke(stücke))
          stücklisteKumuliert.Add(Stück.ErzeugeKumuliertesBauteilStück(stücke));
        else
          stücklisteKumuliert.Add(stücke);
      }

      return stücklisteKumuliert;
    }

    /// <summary>
    /// A group qualifies only when it has at least two pieces, none measured in "Meter", all with
    /// different Gewerk and equal Menge. For example, Gewerk A and B with Menge 2 each merge, while
    /// two pieces of Gewerk A stay separate.
    /// </summary>
    private bool SindKumulierbareStücke(Stück[] stücke)
    {
      if (stücke.Length <= 1)
        return false;

      if (stücke.Any(s => s.MengenEinheit == "Meter"))
        return false;

      if (stücke.Select(s => s.Gewerk).Distinct().Count() < stücke.Length)
        return false;

      double menge = stücke.First().Menge;
      if (stücke.Any(s => System.Math.Abs(s.Menge - menge) > double.Epsilon))
        return false;

      return true;
    }
  }
}
