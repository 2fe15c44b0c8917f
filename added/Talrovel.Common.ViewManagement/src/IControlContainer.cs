/*
 * A tool view that a tool view manager hosts under its ControlId.
 */
using System.Windows;

namespace Talrovel.Common.ViewManagement
{
    public interface IControlContainer
    {
        ControlId ControlId { get; }

        UIElement GetControl();

        bool IsControlValid();

        bool IsDefaultForPerspective(string perspective);
    }
}
