/*
 * Dialog that exposes its repository editor view model and returns a nullable dialog result.
 */
namespace Talrovel.Common.UiServices.ViewModels.Repository
{
  public interface IObservableRepositoryEditorDialog<TRecordType>
  {
    IObservableRepositoryEditorViewModel<TRecordType> ViewModel { get; }

		bool? ShowDialog();
  }
}
