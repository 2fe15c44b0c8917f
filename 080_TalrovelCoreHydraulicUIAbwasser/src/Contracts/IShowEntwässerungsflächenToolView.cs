/*
 * A view contract that opens the drainage-area tool, optionally showing the open-areas tab.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.Contracts
{
    public interface IShowEntwässerungsflächenToolView
    {
        void Show(bool showFreiflächenTab);
    }
}
