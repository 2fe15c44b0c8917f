/*
 * Lists where a view can be placed: nowhere, floating, or docked along a tool edge or edge
 * portion.
 */
namespace Talrovel.Studio.UI.WPF.Views
{
    public enum ViewDockingLocation
    {
        /// <summary>
        /// None is zero, so it is the default value.
        /// </summary>
        None,
        Floating,
        ToolLeft,
        ToolRight,
        ToolBottom,
        ToolTop,
        ToolLeftTop,
        ToolLeftBottom,
        ToolRightTop,
        ToolRightBottom,
        ToolBottomLeft,
        ToolBottomRight,
        ToolTopLeft,
        ToolTopRight
    }
}
