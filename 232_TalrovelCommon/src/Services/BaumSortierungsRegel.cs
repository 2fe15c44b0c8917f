/*
 * Orders a branch network depth-first from a start node. Each node's filtered successors are
 * looked up; the first becomes the next node and the others are stacked. At a dead end the walk
 * resumes from the most recently stacked node.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Services;

public class BaumSortierungsRegel<TAst> where TAst : class
{
  public TAst[] CreateSortiertesVerzweigungsNetzwerk(IEnumerable<TAst> äste, TAst startAst, Func<TAst, TAst[]> abzweigendeÄste, Predicate<TAst> astFilter = null)
  {
    // Each node in äste becomes a key exactly once, and duplicates make ToDictionary throw. Any
    // successor reached during the walk must also be a key, or the lookup below throws.
    var astnMitVerzweigendenÄstenDict = äste.ToDictionary(ts => ts, ts => abzweigendeÄste(ts).Where(t => astFilter?.Invoke(t) ?? true).ToArray());
    return SortiereÄsteInVerzweigungsReihenfolge(startAst, astnMitVerzweigendenÄstenDict);
  }

  private TAst[] SortiereÄsteInVerzweigungsReihenfolge(TAst startAst, Dictionary<TAst, TAst[]> astnMitVerzweigendenÄstenDict)
  {
    var sortierteÄste = new List<TAst>();
    var verschachtelteÄste = new List<TAst>();

    var aktuellerAst = startAst;
    while (aktuellerAst != null)
    {
      sortierteÄste.Add(aktuellerAst);
      var nächsterAbzweigenderAst = astnMitVerzweigendenÄstenDict[aktuellerAst];
      aktuellerAst = null;

      foreach (var abzweigenderAst in nächsterAbzweigenderAst)
      {
        if (aktuellerAst == null)
        {
          aktuellerAst = abzweigenderAst;
        }
        else
        {
          // Example: A→[B,C] and B→[D] yield A, B, D, C.
          verschachtelteÄste.Add(abzweigenderAst);
        }
      }

      if (aktuellerAst == null)
      {
        aktuellerAst = verschachtelteÄste.LastOrDefault();
        if (aktuellerAst != null)
        {
          verschachtelteÄste.Remove(aktuellerAst);
        }
      }
    }

    return sortierteÄste.ToArray();
  }
}
