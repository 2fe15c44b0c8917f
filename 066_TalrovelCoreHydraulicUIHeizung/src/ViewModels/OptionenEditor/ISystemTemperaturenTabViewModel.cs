/*
 * Exposes separate heating and cooling SystemTemperaturenViewModel instances for one tab.
 */
namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;

public interface ISystemTemperaturenTabViewModel
{
    SystemTemperaturenViewModel Heizung { get; }
    SystemTemperaturenViewModel Kälte { get; }
}
