/*
 * The commands of one tool panel of a toolbar set, found by the panel's id.
 */
namespace Talrovel.Common.WPF.ToolBars.Model.ToolBarItems
{
    public class TalrovelToolPanel : ToolbarItemCollection
    {
        public TalrovelToolPanel()
        {
        }

        public TalrovelToolPanel(TalrovelToolPanel obj) : base(obj)
        {
        }
    }
}
