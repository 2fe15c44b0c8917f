/*
 * Runs a depth-first backtracking search in which every problem-specific step comes from an
 * IBacktrackingStrategie. The current path is a list of partial-solution nodes that starts with
 * the strategy's root, and its last element is the node being worked on. Each pass checks a newly
 * reached node, then either adds a child to it or moves it to its next option. Nodes are popped
 * when the strategy's predicate calls for it or when a node has no options left. The search
 * returns true at the first complete and optimal node, or false once the path is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
  /// <summary>
  /// The type is limited to reference types so that null can mean "no child" from the strategy and
  /// "empty path" from backtracking.
  /// </summary>
  internal class BacktrackingAlgorithm<TTeilLösungsKnoten>
      where TTeilLösungsKnoten : class
  {
    public BacktrackingAlgorithm(IBacktrackingStrategie<TTeilLösungsKnoten> strategie)
    {
      Strategie = strategie;
    }

    public IBacktrackingStrategie<TTeilLösungsKnoten> Strategie { get; private set; }

    #region Methode

    /// <summary>
    /// Reports the outcome to the strategy through BewerteSuchErgebnis before returning it, whether
    /// the search succeeded or failed.
    /// </summary>
    public virtual Boolean Execute(ImTrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      var lösungGefunden = FindeLösung(imTrinkwasserDimensionierungsOptionen);
      Strategie.BewerteSuchErgebnis(lösungGefunden);

      return lösungGefunden;
    }

    private Boolean FindeLösung(ImTrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      var wurzel = Strategie.GetRoot();
      var berechneteTeilLösungen = new List<TTeilLösungsKnoten> { wurzel };
      // True while the last path node is newly reached and not yet checked. After a failed
      // extension it becomes false, so the next pass skips the check and moves that node to its
      // next option.
      Boolean ersteSchritt = true;
      var zuBearbeitendeTeilLösung = berechneteTeilLösungen.Last();
      do
      {
        var wähleNächsteOption = true;
        System.Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung = null;
        if (ersteSchritt && Strategie.IstGültigeTeilLösung(zuBearbeitendeTeilLösung, out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen))
        {
          Strategie.LoggeTeilLösung(zuBearbeitendeTeilLösung);
          if (Strategie.IstVollständigeLösung(zuBearbeitendeTeilLösung) && Strategie.IstOptimaleLösung(zuBearbeitendeTeilLösung))
            return true;

          // A valid node that is not yet the answer gets a child next, instead of switching to its
          // next option.
          wähleNächsteOption = false;
        }
        if (backtrackBisTeilLösung != null)
          zuBearbeitendeTeilLösung = BacktrackBisTeillösung(berechneteTeilLösungen, backtrackBisTeilLösung);

        if (zuBearbeitendeTeilLösung != null)
        {

          ersteSchritt = ErweitereTeilLösung(zuBearbeitendeTeilLösung, berechneteTeilLösungen, wähleNächsteOption, out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);

          // With a null predicate this returns the last path node: the new child, the same node on
          // its next option, or the parent if the node was removed.
          zuBearbeitendeTeilLösung = BacktrackBisTeillösung(berechneteTeilLösungen, backtrackBisTeilLösung);

        }

      } while (zuBearbeitendeTeilLösung != null);
      return false;
    }

    /// <summary>
    /// Removes and resets trailing nodes until one satisfies the predicate, then returns that node.
    /// A null predicate returns the last node unchanged. An empty path yields null, which ends the
    /// search loop.
    /// </summary>
    protected virtual TTeilLösungsKnoten BacktrackBisTeillösung(List<TTeilLösungsKnoten> berechneteTeilLösungen, Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung)
    {
      while (berechneteTeilLösungen.Any())
      {
        var letzteTeilLösung = berechneteTeilLösungen.Last();
        if (backtrackBisTeilLösung != null && !backtrackBisTeilLösung(letzteTeilLösung))
        {
          Strategie.ResetTeilLösungsOptionen(letzteTeilLösung);

          berechneteTeilLösungen.Remove(letzteTeilLösung);
        }
        else
        {
          return letzteTeilLösung;
        }
      }
      return default(TTeilLösungsKnoten);
    }

    private Boolean ErweitereTeilLösung(TTeilLösungsKnoten aktuelleTeilLösung, List<TTeilLösungsKnoten> berechneteTeilLösungen, Boolean wähleNächsteOption, out System.Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung, ImTrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      Boolean lösungErweitert;
      if (wähleNächsteOption)
      {
        lösungErweitert = WähleNächsteOptionVonTeilLösung(aktuelleTeilLösung, berechneteTeilLösungen, out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);
      }
      else
      {
        lösungErweitert = ErzeugeNeueTeilLösung(aktuelleTeilLösung, berechneteTeilLösungen, out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);
        // When no child can be made, the node tries its next option, unless the predicate rejects
        // it and backtracking must go above it.
        if (!lösungErweitert && (backtrackBisTeilLösung == null || backtrackBisTeilLösung(aktuelleTeilLösung)))
        {
          lösungErweitert = WähleNächsteOptionVonTeilLösung(aktuelleTeilLösung, berechneteTeilLösungen, out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);
        }
      }

      return lösungErweitert;
    }

    private Boolean WähleNächsteOptionVonTeilLösung(TTeilLösungsKnoten aktuelleTeilLösung, List<TTeilLösungsKnoten> berechneteTeilLösungen, out System.Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung, ImTrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      Boolean lösungErweitert;
      lösungErweitert = Strategie.WähleNächsteOptionFürTeilLösung(aktuelleTeilLösung, out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);
      if (!lösungErweitert)
      {
        // A node with no options left is reset and removed, so its parent becomes the last node
        // and moves to its next option on the following pass.
        Strategie.ResetTeilLösungsOptionen(aktuelleTeilLösung);

        berechneteTeilLösungen.Remove(aktuelleTeilLösung);
        return false;
      }
      return true;
    }

    private Boolean ErzeugeNeueTeilLösung(TTeilLösungsKnoten aktuelleTeilLösung, List<TTeilLösungsKnoten> berechneteTeilLösungen, out System.Predicate<TTeilLösungsKnoten> backtrackBisTeilLösung, ImTrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      var neueTeilLösung = Strategie.ErweitereTeilLösung(aktuelleTeilLösung, out backtrackBisTeilLösung, imTrinkwasserDimensionierungsOptionen);
      if (neueTeilLösung != null)
      {
        berechneteTeilLösungen.Add(neueTeilLösung);
        return true;
      }
      return false;
    }
    #endregion
  }
}
