namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  /// <summary>
  /// Identifies the panels of the options dialog; Undefined is the default value.
  /// </summary>
  public enum OptionsDialogPanel
  {
    Undefined,
    TeilstreckenOptionenPanel,
    HestellerKatalogOptionenPanel,
    TrinkwasserFließgeschwindigkeitsOptionenPanel,
    TrinkwasserValidierungsOptionenPanel,
    AbwasserRegenwasserOptionenPanel,
    // The validation rule options editor (224's ValiderungsOptionenEditorDialog) opens on this panel.
    Validierung,
    Rohre
  }
}
