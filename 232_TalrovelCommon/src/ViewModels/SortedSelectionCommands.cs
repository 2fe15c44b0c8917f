using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Common.ViewModels;

/// <summary>
/// The commands that move items between and within the two lists of a <see cref="SortedSelectionViewModel"/>.
/// </summary>
public class SortedSelectionCommands
{
  public DelegateCommand MoveAllItemsLeftCommand { get; set; }

  public DelegateCommand MoveAllItemsRightCommand { get; set; }

  public DelegateCommand MoveItemLeftCommand { get; set; }

  public DelegateCommand MoveItemRightCommand { get; set; }

  public DelegateCommand MoveItemUpCommand { get; set; }

  public DelegateCommand MoveItemDownCommand { get; set; }
}
