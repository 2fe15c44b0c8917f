/*
 * A tool view that asks its manager to show it, by raising ShowControl with its id.
 */
using System;

namespace Talrovel.Common.ViewManagement
{
    public interface ISelfDisplayingContainer
    {
        event EventHandler<ControlId> ShowControl;
    }
}
