using Talrovel.Studio.UI.WPF.Services.Docking;
using Talrovel.Studio.Hydraulic.Cad.ToolViews;
using System.Linq;

namespace Talrovel.Studio.Hydraulic.Cad.Services
{
    public class PropertyEditorViewController : IPropertyEditorViewController
    {
        private readonly IDockingManager _dockingManager;

        public PropertyEditorViewController(IDockingManager dockingManager)
        {
            _dockingManager = dockingManager;
        }

        public void Show()
        {
            // Single throws when the docking manager returns no CadPropertyEditorView or more than
            // one.
            _dockingManager.GetViews<CadPropertyEditorView>().Single().Show();
        }

        public bool CanShowView
        {
            get
            {
                // The view is looked up again on every read rather than cached, and Single applies
                // the same exactly-one rule here.
                return _dockingManager.GetViews<CadPropertyEditorView>().Single().CanShowView;
            }
        }
    }
}
