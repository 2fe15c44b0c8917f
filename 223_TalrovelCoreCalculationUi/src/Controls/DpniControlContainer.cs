/*
 * Decides whether a DPNI control may be shown and whether it is the default, by checking a
 * perspective against the two perspective lists given at construction. It also passes on DpniUi's
 * WantToShowControl requests as ShowControl when the control ID matches. IsControlValid combines
 * the allowed list, the currently selected perspective and DpniUi's own check. Without a DpniUi,
 * GetControl returns null and IsControlValid returns false.
 */
using System.Linq;
using Talrovel.Common.ViewManagement;

namespace Talrovel.Core.Calculation.Ui.Controls
{
    public class DpniControlContainer : IControlContainer, ISelfDisplayingContainer
    {
        private readonly CalculationViews _calculationViews;
        private readonly PerspectiveType[] _allowedPerspectiveTypes;
        private readonly PerspectiveType[] _defaultPerspectiveTypes;

        public DpniControlContainer(CalculationViews calculationViews, ControlId controlId, PerspectiveType[] allowedPerspectiveTypes = null,
            PerspectiveType[] defaultPerspectiveTypes = null)
        {
            ControlId = controlId;
            _calculationViews = calculationViews;
            // Null lists become empty arrays. An empty allowed list then means no restriction in
            // IsControlValid but never matches in IsAllowedForPerspective.
            _allowedPerspectiveTypes = allowedPerspectiveTypes ?? [];
            _defaultPerspectiveTypes = defaultPerspectiveTypes ?? [];

            // The handler is attached only here, so a DpniUi set after construction is never
            // subscribed by this instance.
            if (calculationViews.DpniUi is not null)
                calculationViews.DpniUi.WantToShowControl += DpniUi_WantToShowControl;
        }

        public bool IsAllowedForPerspective(string perspective)
        {
            // A string that does not parse as a PerspectiveType gives false.
            if (PerspectiveType.TryParse(perspective, out PerspectiveType perspectiveType))
                return _allowedPerspectiveTypes?.Contains(perspectiveType) == true;

            return false;
        }

        public ControlId ControlId { get; }

        public System.Windows.UIElement GetControl()
            => (System.Windows.UIElement)_calculationViews.DpniUi?.GetControl(ControlId);

        public bool IsControlValid()
        {
            if (_calculationViews.DpniUi is null)
                return false;

            // Order matters: an empty allowed list, or no selected perspective, returns true
            // before DpniUi.IsControlValid is asked. For example, with an empty list the result is
            // true even if DpniUi would reject the ID.
            if (!_allowedPerspectiveTypes.Any())
                return true;

            if (!_calculationViews.SelectedPerspective.HasValue)
                return true;

            if (!_allowedPerspectiveTypes.Contains(_calculationViews.SelectedPerspective.Value))
                return false;

            if (!_calculationViews.DpniUi.IsControlValid(ControlId))
                return false;

            return true;
        }

        public bool IsDefaultForPerspective(string perspective)
        {
            if (PerspectiveType.TryParse(perspective, out PerspectiveType perspectiveType))
                return _defaultPerspectiveTypes?.Contains(perspectiveType) == true;

            return false;
        }

        /// <summary>
        /// A null perspective gives false.
        /// </summary>
        public bool IsDefaultForPerspective(PerspectiveType? perspectiveType)
        {
            return _defaultPerspectiveTypes != null &&
                   perspectiveType != null &&
                   _defaultPerspectiveTypes.Contains(perspectiveType.Value);
        }

        private void DpniUi_WantToShowControl(object sender, ControlId e)
        {
            // Only the Id values are compared, and the received ControlId is forwarded unchanged.
            if (e.Id == ControlId.Id)
                ShowControl?.Invoke(this, e);
        }

        public event System.EventHandler<ControlId> ShowControl;
    }
}
