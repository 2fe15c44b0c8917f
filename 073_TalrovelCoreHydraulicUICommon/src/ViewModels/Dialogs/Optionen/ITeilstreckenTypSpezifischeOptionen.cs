/*
 * Holds the list of type-specific options together with a DämmOptionenViewModel; GetOption looks
 * up a single entry by TeilstreckenTyp and Medium together.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  public interface ITeilstreckenTypSpezifischeOptionen
  {
    List<ITeilstreckenTypSpezifischeOption> TeilstreckenTypen { get; }

    ITeilstreckenTypSpezifischeOption GetOption(
      TeilstreckenTyp teilstreckenTyp,
      Medium medium);

    DämmOptionenViewModel DämmOptionenViewModel { get; }
  }
}
