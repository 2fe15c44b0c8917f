/*
 * Builds immutable option records from the editable option interfaces. The outer overload converts
 * each path-section type entry with the inner overload, then keeps the insulation norm id as a
 * string.
 */
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.UI.Common.Converters
{
  public static class OptionenConverter
  {
    public static TeilstreckenTypSpezifischeOptionen Convert(ITeilstreckenTypSpezifischeOptionen opts)
    {
      // The insulation norm id is read from the insulation options view model and stored as its
      // string form.
      TeilstreckenTypSpezifischeOptionen res = new TeilstreckenTypSpezifischeOptionen(opts.TeilstreckenTypen.Select((s) => Convert(s)).ToArray(), opts.DämmOptionenViewModel.DämmNormId.ToString());
      return res;
    }

    public static TeilstreckenTypSpezifischeOption Convert(ITeilstreckenTypSpezifischeOption opts)
    {
      // Insulation is mapped through GetImDämmung, and the section type is stored via ToFullString
      // instead of as the type itself.
      return new TeilstreckenTypSpezifischeOption(opts.Dämmung.GetImDämmung(), opts.DefaultUmgebungsTemperatur, opts.Medium, opts.TeilstreckenTyp.ToFullString());
    }
  }
}
