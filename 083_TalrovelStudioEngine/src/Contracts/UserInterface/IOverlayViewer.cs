/*
 * Shows one object as an overlay, closes it on request, and reports closing through an event.
 */
using System;

namespace Talrovel.Studio.Engine.Contracts.UserInterface
{
    public interface IOverlayViewer
    {
        void ShowOverlay(object uiElement);
        event EventHandler OverlayClosed;
        void CloseOverlay();
    }
}
