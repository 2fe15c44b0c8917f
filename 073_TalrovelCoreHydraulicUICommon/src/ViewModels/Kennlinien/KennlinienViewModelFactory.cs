/*
 * Base for factories that build characteristic-curve view models, plus static entry points that
 * resolve a concrete factory and prepare its inputs. The detailed Create first checks that the
 * Teilstrecke belongs to the flow path. It then maps the given component to an Einbauteil of that
 * Teilstrecke, possibly a representative sub-component, and picks the operating case and a
 * volume-flow conversion. Only after that does it call the abstract CreateKennlinienViewmodel and
 * set the chart header. The product-only overloads skip the Teilstrecke logic and pass nulls
 * instead. Missing inputs or a missing factory give null, and so does an exception thrown by the
 * factory in the detailed overload.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien
{
  public abstract class KennlinienViewModelFactory : IKennlinienViewModelFactory
  {
    protected readonly IMaterialRepository MaterialRepository;

    public abstract KennlinienViewModel CreateKennlinienViewmodel(
        IProdukt produkt, Einbauteil einbauteil, IFließweg fließweg, Teilstrecke teilstrecke, 
        BetriebsFall betriebsFall, Func<Volumenstrom, double> volumenstromFunc,
        UngünstigsterFließwegGetter ungünstigsterFließwegGetter, PwcStrömungsteilerAnalyseResultGetter pwcStrömungsteilerAnalyseResultGetter, bool showDashboardButton);

    public INormVolumenstromRepository NormVolumenstromRepository { get; }

    protected KennlinienViewModelFactory(IMaterialRepository materialRepository, INormVolumenstromRepository normVolumenstromRepository)
    {
      NormVolumenstromRepository = normVolumenstromRepository;
      MaterialRepository = materialRepository;
    }

    protected KennlinienViewModel CreateKennlinienViewmodel(IProdukt produkt, Einbauteil einbauteil, Teilstrecke teilstrecke, string yAchsenbeschriftung, string yAchsenToolTipEinheit, string xAchsenbeschriftung, string xAchsenToolTipEinheit)
    {
      return null;
    }

    /// <summary>
    /// Erstellt ein KennlinienViewModel sofern möglich.
    /// ACHTUNG: Es wird ein ggf. abweichendes Bauteil (als das inputBauteil) zum Erstellen verwendet.
    /// </summary>
    public static KennlinienViewModel Create(
      IKennlinienDependencies dependencies,
      IRohrnetzBauteil inputBauteil,
      BetriebsFall? inputBetriebsFall, Teilstrecke teilstrecke, IFließweg fließweg,
      UngünstigsterFließwegGetter ungünstigsterFließwegGetter,
      PwcStrömungsteilerAnalyseResultGetter pwcStrömungsteilerAnalyseResultGetter,
      bool showDashboardButton)
    {
      // A mismatch is rejected only when both are given; a null Teilstrecke or a null flow path
      // skips this check.
      if (teilstrecke != null && fließweg != null && !fließweg.Teilstrecken.Contains(teilstrecke))
      {
        return null;
      }

      KennlinienViewModel result = null;
      var einbauteil = ConvertToEinbauteil(inputBauteil, teilstrecke);

      // The Teilstrecke only needs to contain any one of the representatives, but the single
      // Repräsentant is what replaces the Einbauteil.
      if (einbauteil?.HauptBauteil is IBauteilMitUnterbauteilen { } bauteilMitUnterbauteilen
          && teilstrecke != null
          && teilstrecke.Einbauteile.Intersect(bauteilMitUnterbauteilen.Repräsentanten).Any())
      {
        einbauteil = bauteilMitUnterbauteilen.Repräsentant;
      }

      if (einbauteil != null && dependencies != null)
      {
        var factory = KennlinienFactoryFactory.TryCreateFactory(dependencies);
        if (factory != null)
        {
          // Priority order is the explicit case, then the design case of the Teilstrecke, then
          // Auslegung.
          var betriebsFall = inputBetriebsFall ?? teilstrecke?.AuslegungsFall.BetriebsFall ?? BetriebsFall.Auslegung;
          try
          {
            // Flow is converted to l/h only for a circulating Teilstrecke outside Auslegung; every
            // other combination, such as a non-circulating Teilstrecke in any case, uses l/s.
            result = factory.CreateKennlinienViewmodel(einbauteil.Produkt, einbauteil, fließweg, teilstrecke, betriebsFall,
              volumenstrom => (teilstrecke?.IstZirkulierend ?? false) && (betriebsFall != BetriebsFall.Auslegung)
                ? volumenstrom.GetGlobalValueInLh()
                : volumenstrom.GetGlobalValueInLs(),
              ungünstigsterFließwegGetter,
              pwcStrömungsteilerAnalyseResultGetter,
              showDashboardButton);
          }
          catch (Exception e)
          {
            // Keine Kennlinienviewmodels verwenden, diese verhindert den Start der Anwendung oder schmeißt die Ausnahme
            // auf den Haupthread.
          }
        }
      }

      // A non-null result implies einbauteil was non-null; the header uses the main component's
      // product, which may differ from the einbauteil.Produkt given to the factory.
      result?.SetChartHeader(einbauteil.HauptBauteil.Produkt);
      return result;
    }

    /// <summary>
    /// When a Teilstrecke is given, only its Einbauteil with the same main component is accepted,
    /// and there is no fallback even if bauteil is itself an Einbauteil. Without a Teilstrecke,
    /// bauteil is used only when it is an Einbauteil.
    /// </summary>
    internal static Einbauteil ConvertToEinbauteil(IRohrnetzBauteil bauteil, Teilstrecke teilstrecke)
    {
      if (bauteil == null)
      {
        return null;
      }

      var hauptBauteil = bauteil.HauptBauteil;
      var einbauteil = teilstrecke?.Einbauteile.FirstOrDefault(e => e.HauptBauteil == hauptBauteil);
      if (einbauteil != null)
      {
        return einbauteil;
      }

      if (teilstrecke != null)
      {
        return null;
      }

      if (bauteil is Einbauteil le)
      {
        return le;
      }

      return null;
    }

    /// <summary>
    /// Erstellt ein KennlinienViewModel sofern möglich.
    /// </summary>
    public static KennlinienViewModel Create(IKennlinienDependencies dependencies, IProdukt produkt, BetriebsFall betriebsFall = BetriebsFall.Auslegung)
    {
      return Create(KennlinienFactoryFactory.TryCreateFactory(dependencies), produkt, betriebsFall);
    }

    /// <summary>
    /// Erstellt ein KennlinienViewModel sofern möglich.
    /// </summary>
    public static KennlinienViewModel Create(Func<IKennlinienViewModelFactory> factoryFunc, IProdukt produkt, BetriebsFall betriebsFall = BetriebsFall.Auslegung)
    {
      // The delegate is invoked on every call, so a new factory may be resolved each time.
      return Create(factoryFunc(), produkt, betriebsFall);
    }

    private static KennlinienViewModel Create(IKennlinienViewModelFactory factory, IProdukt produkt, BetriebsFall betriebsFall)
    {
      if (factory == null)
      {
        return null;
      }

      // Unlike the detailed overload, this ignores circulation: l/s in Auslegung and l/h in every
      // other case.
      Func<Volumenstrom, double> volumenstromFunc =
        volumenstrom => betriebsFall == BetriebsFall.Auslegung ? volumenstrom.GetGlobalValueInLs() : volumenstrom.GetGlobalValueInLh();
      // No Einbauteil, flow path, Teilstrecke or getters are passed, and the dashboard button is
      // always shown; exceptions from the factory are not caught here.
      var kennlinienViewModel = factory.CreateKennlinienViewmodel(produkt, null, null, null, betriebsFall, volumenstromFunc, null, null, true);
      kennlinienViewModel?.SetChartHeader(produkt);
      return kennlinienViewModel;
    }
  }
}
