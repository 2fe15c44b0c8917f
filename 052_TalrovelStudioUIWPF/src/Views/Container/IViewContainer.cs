using System;
using System.ComponentModel;

namespace Talrovel.Studio.UI.WPF.Views.Container
{
    /// <summary>
    /// Defines a container for <see cref="BaseView"/>s.
    /// </summary>
    public interface IViewContainer : IDisposable
    {
        /// <summary>
        /// Gets the factory of this container.
        /// </summary>
        IViewContainerFactory Factory { get; }

        /// <summary>
        /// Gets or sets the header for the container's view.
        /// </summary>
        string Header { get; set; }

        /// <summary>
        /// Gets or sets the tooltip for the container's view.
        /// </summary>
        string ToolTip { get; set; }

        /// <summary>
        /// Gets a value indicating whether the container is the active container.
        /// </summary>
        bool IsActiveContainer { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the container is visible in the GUI.
        /// </summary>
        bool IsVisible { get; set; }

        /// <summary>
        /// Activates the container.
        /// </summary>
        void Activate();

        /// <summary>
        /// Raised after the container was closed.
        /// </summary>
        event EventHandler Closed;

        /// <summary>
        /// Raised when the container is closing.
        /// </summary>
        event CancelEventHandler Closing;
    }
}
