/*
 * Picks one item with a combo box. The class constraint lets selectedItem and the result be null,
 * and owner is an optional WPF window.
 */
using System.Collections.Generic;
using System.Windows;

namespace Talrovel.Common.UiServices.StandardDialogs
{
  public interface ISelectionDialog
  {
    T SelectSingle<T>(IEnumerable<T> objectsToChooseFrom, string title = "Bitte wählen Sie", T selectedItem = null, string comboBoxHeader = null,
      Window owner = null) where T : class;
  }
}
