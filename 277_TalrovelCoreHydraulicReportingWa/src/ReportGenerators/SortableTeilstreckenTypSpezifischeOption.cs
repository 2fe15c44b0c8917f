/*
 * Pairs a section-type-specific option with an integer sort id so that options can be put in
 * order. Both properties stay settable after construction.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators;

class SortableTeilstreckenTypSpezifischeOption
{
    public ITeilstreckenTypSpezifischeOption TeilstreckenTypSpezifischeOption { get; set; }
    public int SortId { get; set; }

    public SortableTeilstreckenTypSpezifischeOption(int id, ITeilstreckenTypSpezifischeOption teilstreckenTypSpezifischeOption)
    {
        SortId = id;
        TeilstreckenTypSpezifischeOption = teilstreckenTypSpezifischeOption;
    }
}
