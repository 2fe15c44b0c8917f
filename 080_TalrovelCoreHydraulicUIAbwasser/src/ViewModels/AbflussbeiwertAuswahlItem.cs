/*
 * Wraps one runoff coefficient view model as a selectable item and appends a default marker to its
 * display text when its peak runoff coefficient id matches the default held by the owning
 * rainwater options editor panel. Standard status is read from the wrapped coefficient. Default
 * status is worked out again on every read against the panel, so it follows later changes of the
 * panel's default.
 */
#nullable enable

using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.ViewModels.Repository;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels
{
  public class AbflussbeiwertAuswahlItem : AuswahlItem<AbflussbeiwertViewModel>
  {
    private readonly RegenwasserOptionenEditorPanelViewModel _parentRegenwasserOptionenEditorPanelViewModel;

    public AbflussbeiwertViewModel AbflussbeiwertViewModel { get; set; }

    public bool IstVorgegebenerAbflussbeiwert => AbflussbeiwertViewModel.IstStandardAbflussbeiwert;

    public AbflussbeiwertAuswahlItem(AbflussbeiwertViewModel abflussbeiwertViewModel, RegenwasserOptionenEditorPanelViewModel parentRegenwasserOptionenEditorPanelViewModel) : base(abflussbeiwertViewModel)
    {
      this._parentRegenwasserOptionenEditorPanelViewModel = parentRegenwasserOptionenEditorPanelViewModel;
      this.AbflussbeiwertViewModel = abflussbeiwertViewModel;
    }

    public bool IstDefaultAbflussbeiwert
    {
      get
      {
        // With no parent panel, no item can be the default, so the text gets no marker.
        if (_parentRegenwasserOptionenEditorPanelViewModel == null) return false;

        return AbflussbeiwertViewModel.SpitzenabflussbeiwertId == _parentRegenwasserOptionenEditorPanelViewModel.DefaultAbflussbeiwert.AbflussbeiwertViewModel.SpitzenabflussbeiwertId;
      }
    }

    public override string ToString()
    {
      if (!IstDefaultAbflussbeiwert)
        return this.AbflussbeiwertViewModel.ToString();

      return this.AbflussbeiwertViewModel?.ToString() + " (Standard)";
    }
  }
}
