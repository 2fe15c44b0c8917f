// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls): the factory the docking control asks for the
// tool windows it generates; a derived factory hands out its own tool window type.
namespace Telerik.Windows.Controls.Docking
{
    public class DefaultGeneratedItemsFactory
    {
        public virtual ToolWindow CreateToolWindow()
        {
            return new ToolWindow();
        }
    }
}
