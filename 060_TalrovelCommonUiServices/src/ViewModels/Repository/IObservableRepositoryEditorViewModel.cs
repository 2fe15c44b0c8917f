/*
 * View model state for a repository editor: the collection of items being edited and the currently
 * selected item.
 */
using System.Collections.Generic;

namespace Talrovel.Common.UiServices.ViewModels.Repository
{
  public interface IObservableRepositoryEditorViewModel<TRecordType>
  {
    ICollection<TRecordType> Items { get; }
    TRecordType SelectedItem { get; set; }
	}
}
