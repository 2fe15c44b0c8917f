/*
 * The main menu of a toolbar set: an item collection whose sub-collections are the menus.
 */
namespace Talrovel.Common.WPF.ToolBars.Model.ToolBarItems
{
    public class TalrovelMenu : ToolbarItemCollection
    {
        public TalrovelMenu()
        {
        }

        public TalrovelMenu(TalrovelMenu obj) : base(obj)
        {
        }
    }
}
