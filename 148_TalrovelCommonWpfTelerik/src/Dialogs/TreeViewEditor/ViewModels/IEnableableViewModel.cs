namespace Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;

/// <summary>
/// Интерфейс для View Model, которые могут быть переведены в состояние Enabled или Disabled
/// </summary>
public interface IEnableableViewModel
{
    /// <summary>
    /// Указывает, находится ли View Model в Enabled состоянии.
    /// </summary>
    bool IsEnabled { get; set; }
}
