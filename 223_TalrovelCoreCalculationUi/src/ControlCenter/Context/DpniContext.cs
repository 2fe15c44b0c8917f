/*
 * Base for the trade-specific toolbar contexts. It keeps the calculation document, the optional
 * drawing, labelling and zoom elements, the tool view manager and the client callback, all set
 * once in the constructor, and subclasses supply only Trade, from which OldGewerkId comes.
 * Perspective requests and the pick-add flag are notifying properties for binding, and activation
 * re-announces the flag because its value is shared by every context.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Ui.Properties;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.HaustechnikToolbar;

namespace Talrovel.Core.Calculation.Ui.ControlCenter.Context
{
    public interface IDpniClient
    {
        bool BeforeEvaluatePipework(IDpniTradeItem dpniTradeItem);
        void PerspectiveChanged(PerspectiveType perspectiveType);
        void ComponentsHighlighted(IReadOnlyDictionary<string, Dpni.Contracts.HighlightType> highlightedComponents);
        string[] AreaSelectionStarted(string message1, string message2);
        string[] SelectionStarted(string message);
        bool ShowMaterialEditor();
        bool PrintMaterial();
    }

    public abstract class DpniContext : HaustechnikToolbar.Context
    {
        private PerspectiveType? _perspectiveToActivate;
        /// <summary>
        /// Static, so one value is shared by every DpniContext instance, and setting it through any
        /// context changes what all of them return.
        /// </summary>
        private static bool _isPickAddActive;
        public abstract IDpniTradeItem Trade { get; }

        /// <summary>
        /// Null when Trade is null, because of the null-conditional access.
        /// </summary>
        public override string OldGewerkId => Trade?.Dpni.OldGewerkId;

        public ICalculationDocument Document { get; }
        public UIElement DrawingPanel { get; }
        public UIElement LabellingPanel { get; }
        public UIElement ZoomModeControl { get; }

        public IToolViewManager ToolViewManager { get; }

        public IDpniClient DpniClient { get; }

        /// <summary>
        /// The panels never change after construction, so these values raise no notification; a
        /// null panel is collapsed.
        /// </summary>
        public Visibility DrawingPanelVisibility => DrawingPanel == null ? Visibility.Collapsed : Visibility.Visible;

        public Visibility LabellingPanelVisibility => LabellingPanel == null ? Visibility.Collapsed : Visibility.Visible;

        public Visibility ZoomModeControlVisibility => ZoomModeControl == null ? Visibility.Collapsed : Visibility.Visible;

        protected DpniContext(string id, string name, ImageSource image,
            ICalculationDocument calculationDocument, UIElement drawingPanel,
            IToolViewManager toolViewManager,
            IDpniClient dpniClient, UIElement labellingPanel, UIElement zoomModeControl) : base(id, name, image)
        {
            ToolViewManager = toolViewManager;
            DrawingPanel = drawingPanel;
            DpniClient = dpniClient;
            LabellingPanel = labellingPanel;
            Document = calculationDocument;
            ZoomModeControl = zoomModeControl;
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // Re-raised so bindings on this context pick up a value that was set while another
            // context was active.
            OnPropertyChanged(nameof(IsPickAddActive));
        }

        public PerspectiveType? PerspectiveToActivate
        {
            get => _perspectiveToActivate;
            set
            {
                // Passing through null first means bindings see a change even when the same
                // perspective is requested twice: a second Draw request notifies null, then Draw.
                if (_perspectiveToActivate != null)
                {
                    _perspectiveToActivate = null;
                    OnPropertyChanged($"{nameof(PerspectiveToActivate)}");
                }

                _perspectiveToActivate = value;
                OnPropertyChanged($"{nameof(PerspectiveToActivate)}");
            }
        }

        public bool IsPickAddActive
        {
            get => _isPickAddActive;
            set
            {
                _isPickAddActive = value;
                OnPropertyChanged($"{nameof(IsPickAddActive)}");
            }
        }
    }
}
