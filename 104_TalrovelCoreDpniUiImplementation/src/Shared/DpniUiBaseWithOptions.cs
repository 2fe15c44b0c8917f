/*
 * Provides a generic base for Dpni UI classes that pair a typed calculation with an options view
 * model. The view model is built lazily through the subclass's CreateOptionenViewModel and kept in
 * a backing field until ResetCachedOptionen clears it. OnOptionenChanged is the path for applying
 * an option change: it resets the evaluation, runs the caller's change, drops the cached view
 * model, notifies the calculation and finally raises OptionenChanged.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  /// <summary>
  /// Dpni GUI Helper-Klasse.
  /// Kapselt die Interaktion mit dem Benutzer und stellt eine zentrale Schnittstelle für die GUI bereit.
  /// </summary>
  public abstract class DpniUiBaseWithOptions<TOptionenViewModel,TOptions> : DpniUiBase
    where TOptionenViewModel : OptionenViewModel
    where TOptions : Optionen
  {
    #region Fields

    #region CachedOptionenViewModelBackingField

    /// <summary>
    /// Null means the view model must be rebuilt on the next read of CachedOptionenViewModel.
    /// </summary>
    protected TOptionenViewModel CachedOptionenViewModelBackingField;

    #endregion CachedOptionenViewModelBackingField

    #endregion Fields

    /// <summary>
    /// Casts base.Dpni to the typed calculation that the constructor hands to the base; if the base
    /// returned another type, the cast would throw InvalidCastException.
    /// </summary>
    public Talrovel.Core.Dpni.Implementation.Shared.DpniCalculationBaseWithOptions<TOptions> Dpni => (Talrovel.Core.Dpni.Implementation.Shared.DpniCalculationBaseWithOptions<TOptions>)base.Dpni;

    /// <summary>
    /// Raised last in OnOptionenChanged, after the calculation was notified.
    /// </summary>
    public event EventHandler<OptionenChangedEvent> OptionenChanged;

    #region Properties

    #region CachedOptionenViewModel

    protected TOptionenViewModel CachedOptionenViewModel
    {
      get
      {
        // If CreateOptionenViewModel returns null, nothing is cached and it is called again on the
        // next read.
        TOptionenViewModel optionenViewModel = CachedOptionenViewModelBackingField;
        if (optionenViewModel != null)
          return optionenViewModel;
        TOptionenViewModel optionenViewModel1;
        CachedOptionenViewModelBackingField = optionenViewModel1 = CreateOptionenViewModel();
        return optionenViewModel1;
      }
    }

    #endregion CachedOptionenViewModel

    #endregion Properties

    #region Methode

    #region ResetCachedOptionen

    /// <see cref="DpniUiBase.ResetCachedOptionen" />
    public override void ResetCachedOptionen()
    {
      // Only drops the reference; the next read of CachedOptionenViewModel builds a fresh view
      // model.
      CachedOptionenViewModelBackingField = null;
    }

    #endregion ResetCachedOptionen

    /// <summary>
    /// Called on the first read after construction or after ResetCachedOptionen.
    /// </summary>
    protected abstract TOptionenViewModel CreateOptionenViewModel();

    /// <summary>
    /// Liefert die Standard-<see cref="OptionenViewModel"/> - für den Sonderfall, dass es keinen Baum gibt.
    /// Dieser Wert soll nicht als CachedWert abgelegt werden.
    /// </summary>
    protected abstract TOptionenViewModel GetDefaultOptionen();

    #endregion Methode

    protected DpniUiBaseWithOptions(Talrovel.Core.Dpni.Implementation.Shared.DpniCalculationBaseWithOptions<TOptions> dpniCalculationBase, Action<AnalyticalResult> createAnalyseLegend, Func<IComponentSelectionService> componentSelectionServiceFactory, bool activateInternalMessageView, IEnumerable<MaterialConfiguration> availableMaterialConfigurations, AssortmentId assortmentId) : base(dpniCalculationBase, createAnalyseLegend, componentSelectionServiceFactory, activateInternalMessageView, availableMaterialConfigurations, assortmentId)
    {
    }

    protected void OnOptionenChanged(Action onOptionenChanged)
    {
      Dpni.ResetEvaluation();
      // If this action throws, the cache stays and neither OnOptionsChanged nor the event runs,
      // although the evaluation was already reset.
      onOptionenChanged();

      // Cleared after the change and before the notifications, so any handler that reads
      // CachedOptionenViewModel gets one rebuilt from the new options.
      ResetCachedOptionen();

      Dpni.OnOptionsChanged();
      OptionenChanged?.Invoke(this, new OptionenChangedEvent());
    }
  }
}
