/*
 * Provides the dockable tool view for one DPNI control, identified by a ControlId and tied to the
 * StudioToolViewManager that created it. IsControlValid is a direct alias for the base visibility
 * flag. GetToolViewState finds the manager's control container with the same id and caches a map
 * of which DPNI perspectives show this view by default.
 */
using System.Linq;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Calculation.Ui;
using static Talrovel.Studio.UI.WPF.Services.Perspectives.ToolViewVisibilityController;
using Talrovel.Studio.UI.WPF.Views;

namespace Talrovel.Studio.Dpni.ToolViews
{
    /// <summary>
    ///     Template for dpni-toolviews
    /// </summary>
    public partial class DpniToolViewTemplate : ToolView, IToolViewStateProvider
    {
        #region Fields

        private readonly ControlId _controlId;
        private readonly StudioToolViewManager _studioToolViewManager;
        /// <summary>
        /// Null until a state is built; a lookup that finds no container is not cached, so the next
        /// call tries again.
        /// </summary>
        private ToolViewState _toolViewState;

        #endregion Fields

        #region Constructors

        public DpniToolViewTemplate(ViewDockingLocation viewDockingLocation, ControlId controlId,
            StudioToolViewManager studioToolViewManager) : base(viewDockingLocation, true)
        {
            _controlId = controlId;
            _studioToolViewManager = studioToolViewManager;
            InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Set by StudioToolViewManager.UpdateView from the container's validity, so an invalid
        /// control also clears InternalIsViewVisible.
        /// </summary>
        public bool IsControlValid
        {
            get { return InternalIsViewVisible; }
            set { InternalIsViewVisible = value; }
        }

        #endregion Properties

        #region Methods
        
                     #region Methods of IToolViewStateProvider

        public ToolViewState GetToolViewState()
        {
            if (_toolViewState == null)
            {
                // SingleOrDefault throws InvalidOperationException if two containers share this
                // ControlId.
                var controlContainer = _studioToolViewManager.GetControls().OfType<IControlContainer>().SingleOrDefault(c => c.ControlId == _controlId);

                if (controlContainer == null)
                {
                    return null;
                }

                _toolViewState = GetToolViewState(controlContainer);
            }

            return _toolViewState;
        }

        private ToolViewState GetToolViewState(IControlContainer controlContainer)
        {
            // Each fixed perspective key is paired with the container's answer for the matching
            // PerspectiveType name, e.g. "DpniDrawPerspective" takes
            // IsDefaultForPerspective("Draw").
            var toolViewState = new ToolViewState
            {
                IsVisibleInPerspective =
                {
                    { "DpniDrawPerspective", controlContainer.IsDefaultForPerspective(PerspectiveType.Draw.ToString()) },
                    { "DpniEditPerspective", controlContainer.IsDefaultForPerspective(PerspectiveType.Edit.ToString()) },
                    { "DpniCalculatePerspective", controlContainer.IsDefaultForPerspective(PerspectiveType.Calculate.ToString()) },
                    { "DpniAnalysePerspective", controlContainer.IsDefaultForPerspective(PerspectiveType.Analyse.ToString()) },
                    { "DpniDocumentPerspective", controlContainer.IsDefaultForPerspective(PerspectiveType.Document.ToString()) },
                    { "DpniSimulatePerspective", controlContainer.IsDefaultForPerspective(PerspectiveType.Simulate.ToString()) },
                    { "DpniLabelPerspective", controlContainer.IsDefaultForPerspective(PerspectiveType.Label.ToString()) }
                }
            };

            return toolViewState;
        }

        #endregion Methods of IToolViewStateProvider
        #endregion Methods
    }
}
