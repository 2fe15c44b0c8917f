/*
 * Marks a divider between toolbar entries and adds no state of its own beyond what ToolBarItem and
 * its copy constructor provide.
 */
using Talrovel.Ui.Wpf.Commands;


namespace Talrovel.Common.WPF.ToolBars.Model.ToolBarItems
{
    public class ToolBarSeparator : ToolBarItem
    {
        #region Public Constructors

        public ToolBarSeparator() { }

        public ToolBarSeparator(ToolBarItem obj) : base(obj) { }

        #endregion Public Constructors
    }
}
