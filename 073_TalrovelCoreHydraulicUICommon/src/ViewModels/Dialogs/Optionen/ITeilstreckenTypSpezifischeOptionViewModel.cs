/*
 * Pairs an ITeilstreckenTypSpezifischeOption model with a settable RohrFolgeId and a read-only
 * RohrfolgenName.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  public interface ITeilstreckenTypSpezifischeOptionViewModel
  {
    ITeilstreckenTypSpezifischeOption Model { get; }
    string RohrFolgeId { get; set; }

    string RohrfolgenName { get; }

    void ModelChanged();
  }
}
