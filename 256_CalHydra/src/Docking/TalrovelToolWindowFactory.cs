using Telerik.Windows.Controls.Docking;

namespace CalHydra.Docking
{
    /// <summary>
    /// Makes the docking control generate tool windows of the Talrovel type instead of the default
    /// Telerik ToolWindow.
    /// </summary>
    public class TalrovelToolWindowFactory : DefaultGeneratedItemsFactory
    {
        public override ToolWindow CreateToolWindow()
        {
            return new Talrovel.Common.WpfTelerik.Controls.TalrovelToolWindow();
        }
    }
}
