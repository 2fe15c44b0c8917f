/*
 * Lets the user pick one or several items from a list. The class constraint allows SelectSingle to
 * return null.
 */
using System.Collections.Generic;

namespace Talrovel.Common.UiServices.StandardDialogs
{
  public interface IListBoxSelectionDialog
  {
    T SelectSingle<T>(IEnumerable<T> objectsToChooseFrom, string title, string listBoxHeader = null) where T : class;

    IEnumerable<T> SelectMultiple<T>(IEnumerable<T> objectsToChooseFrom, string title, string listBoxHeader = null) where T : class;
  }
}
