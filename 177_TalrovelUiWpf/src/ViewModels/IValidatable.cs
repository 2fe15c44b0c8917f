namespace Talrovel.Ui.Wpf.ViewModels
{
  /// <summary>
  /// A view model whose input can be checked as a whole.
  /// </summary>
  public interface IValidatable
  {
    bool IsValid { get; }
  }
}
