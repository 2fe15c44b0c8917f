/*
 * The commands of one status panel of a toolbar set, found by the panel's id.
 */
namespace Talrovel.Common.WPF.ToolBars.Model.ToolBarItems
{
    public class TalrovelStatusPanel : ToolbarItemCollection
    {
        public TalrovelStatusPanel()
        {
        }

        public TalrovelStatusPanel(TalrovelStatusPanel obj) : base(obj)
        {
        }
    }
}
