using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  /// <summary>
  /// Asks the user which changed properties to apply; confirmed reports whether the dialog was
  /// accepted.
  /// </summary>
  public interface IConfirmChangedProperties
  {
    /// <summary>
    /// Show a dialog to confirm changed properties
    /// </summary>
    /// <returns>The properties to actually change</returns>
    IEnumerable<string> AgreeToChangedProperties(out bool confirmed);
  }
}
