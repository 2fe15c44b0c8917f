/*
 * Keeps one static, process-wide list of registered IFließwegViewModelCollectionFactory instances
 * and asks them in registration order to build flow-path view models for a design result. Each Try
 * method returns the first non-null answer, and two of them also hand back the factory that gave
 * it through an out parameter. Factories must be registered before the Try methods are called,
 * because with an empty list every Try method returns null.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.PipeNetwork.Model.Rooms;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle
{
  public static class FließwegViewModelCollectionFactory
  {
    private static readonly List<IFließwegViewModelCollectionFactory> ViewModelFactories = new List<IFließwegViewModelCollectionFactory>();

    /// <summary>
    /// Adds without any checks, so list order decides which factory wins, and a factory registered
    /// twice is simply asked twice.
    /// </summary>
    public static void Register(IFließwegViewModelCollectionFactory factory)
    {
      ViewModelFactories.Add(factory);
    }

    public static IFließwegViewModelCollection TryCreateFließwegViewModelCollection(IAuslegungsErgebnis auslegungsErgebnis, TeilstreckenTabellenDependencies dependencies, IRaumRepository raumRepository, out IFließwegViewModelCollectionFactory viewModelFactory)
    {
      // Cleared first so that the early null return and the no-match path both leave the out
      // parameter null.
      viewModelFactory = null;

      if (auslegungsErgebnis == null)
      {
        return null;
      }

      // The first factory that returns non-null wins, and later factories are never asked.
      foreach (var ifac in ViewModelFactories)
      {
        var result = ifac.TryCreateViewModelCollection(auslegungsErgebnis, dependencies, raumRepository);
        if (result != null)
        {
          viewModelFactory = ifac;
          return result;
        }
      }

      return null;
    }

    public static IEnumerable<TeilstreckeErgebnisViewModel> TryCreateViewModelsFürAlleinStehendeTeilstrecken(IAuslegungsErgebnis auslegungsErgebnis, IEnumerable<Teilstrecken.Teilstrecke> teilstrecken, TeilstreckenTabellenDependencies dependencies)
    {
      if (auslegungsErgebnis == null)
      {
        return null;
      }

      // Unlike the other two methods, this one does not report which factory produced the result.
      foreach (var ifac in ViewModelFactories)
      {
        var result = ifac.TryCreateViewModelsFürAlleinStehendeTeilstrecken(auslegungsErgebnis, teilstrecken, dependencies);
        if (result != null)
        {
          return result;
        }
      }

      return null;
    }

    public static TeilstreckenFolgeViewModel TryCreateFließwegViewModel(ITeilstreckenFolge teilstreckenFolge, IAuslegungsErgebnis auslegungsErgebnis, TeilstreckenTabellenDependencies dependencies, IRaumRepository raumRepository, out IFließwegViewModelCollectionFactory viewModelFactory)
    {
      viewModelFactory = null;

      // A missing sequence or design result returns null before any factory is asked.
      if (auslegungsErgebnis == null || teilstreckenFolge == null)
      {
        return null;
      }

      foreach (var ifac in ViewModelFactories)
      {
        var result = ifac.TryCreateViewModel(teilstreckenFolge, auslegungsErgebnis, dependencies, raumRepository);
        if (result != null)
        {
          viewModelFactory = ifac;
          return result;
        }
      }

      return null;
    }
  }
}
