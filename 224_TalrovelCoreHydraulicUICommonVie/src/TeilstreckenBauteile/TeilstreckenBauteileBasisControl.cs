/*
 * Abstract base for controls whose DataContext is a TeilstreckenBauteileViewModel.
 * UpdateSelectionOfView wraps the derived OnUpdateSelectionOfView in the
 * IgnoreSelectionChangedEvent flag, so selection changes made while syncing do not re-enter the
 * sync.
 */
using System.Linq;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Ui.Wpf.Services;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenBauteile
{
  public abstract class TeilstreckenBauteileBasisControl : UserControl
  {
    protected bool IgnoreSelectionChangedEvent;


    /// <summary>
    /// Single throws unless exactly one TeilstreckenBauteileControl is among this control's visual
    /// ancestors.
    /// </summary>
    protected TeilstreckenBauteileControl GetTeilstreckenBauteileControl() =>
      this.GetVisualParentsOfType<TeilstreckenBauteileControl>().Single();

    /// <summary>
    /// The cast throws if DataContext has another type, and a null DataContext yields null.
    /// </summary>
    public TeilstreckenBauteileViewModel TeilstreckenBauteileViewModel => (TeilstreckenBauteileViewModel)DataContext;

    public void UpdateSelectionOfView()
    {
      if (TeilstreckenBauteileViewModel == null ||
          IgnoreSelectionChangedEvent)
        return;

      try
      {
        // Nested calls and handlers that check the flag return early while derived code changes
        // the selection, and the finally block clears the flag even if that code throws.
        IgnoreSelectionChangedEvent = true;
        OnUpdateSelectionOfView();
      }
      finally
      {
        IgnoreSelectionChangedEvent = false;
      }
    }

    protected abstract void OnUpdateSelectionOfView();

    public abstract void OnSetTeilstreckenBauteileErgebnisViewModel(TeilstreckenBauteileViewModel oldValue, TeilstreckenBauteileViewModel newValue);
  }
}
