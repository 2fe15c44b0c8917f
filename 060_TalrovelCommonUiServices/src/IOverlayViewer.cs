/*
 * Defines how a caller shows any object as an overlay, closes it, and learns when it has closed.
 */
using System;

namespace Talrovel.Common.UiServices
{
    /// <summary>
    /// Service to show a UI element as an overlay.
    /// </summary>
    public interface IOverlayViewer
    {
        void ShowOverlay(object uiElement);
        event EventHandler OverlayClosed;
        void CloseOverlay();
    }
}
