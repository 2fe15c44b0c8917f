/*
 * Dialog contract that edits a list of type-specific option view models, also gets a Dämmnorm
 * name, and returns a bool.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  public interface IGewerkspezifischerTeilstreckenOptionenEinstellungsDialog
  {
    bool ShowDialog(List<ITeilstreckenTypSpezifischeOptionViewModel> teilstreckenTypSpezifischeOptionViewModels, string dämmNormName);
  }
}
