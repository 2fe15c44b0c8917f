/*
 * Option entry addressed by TeilstreckenTyp and Medium, with settable Dämmung and TeilstreckenTyp
 * and an optional DefaultUmgebungsTemperatur that is null when unset; Medium is read-only, and
 * changes are announced through PropertyChanged.
 */
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  public interface ITeilstreckenTypSpezifischeOption
  {
    Dämmung Dämmung { get; set; }

    Temperatur? DefaultUmgebungsTemperatur { get; set; }

    TeilstreckenTyp TeilstreckenTyp { get; set; }
    string TeilstreckenTypDescription { get; }

    Medium Medium { get; }

    event PropertyChangedEventHandler PropertyChanged;
  }
}
