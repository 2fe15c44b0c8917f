using Talrovel.Studio.UI.WPF.Views;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Markup;
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.Heizlast.Ui.ToolViews
{
    /// <summary>
    /// Interaction logic for ComponentsPaletteView.xaml
    /// </summary>
    [ToolViewBehavior(PerspectiveId = "HeizlastZeichnenPerspective")]
    public class ComponentsPaletteView : ToolView, IComponentConnector
    {
        private bool _contentLoaded;

        public ComponentsPaletteView() : base(ViewDockingLocation.ToolRight, true)
        {
            InitializeComponent();
        }

        #region IComponentConnector

        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater =
                new System.Uri("/Talrovel.Studio.Heizlast.Ui.plugin;component/toolviews/componentspaletteview.xaml"
                    , System.UriKind.Relative);

            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            this._contentLoaded = true;
        }

        #endregion
    }
}
