using Talrovel.Core.Dpni.Contracts;
using Talrovel.Studio.Engine.Events;

namespace Talrovel.Studio.Dpni.DPNI
{
    /// <inheritdoc />
    /// <summary>
    /// Represents event reporting a project data change.
    /// </summary>
    public class ProjectDataChangedEventArgs : GlobalEvent
    {
        /// <inheritdoc />
        public ProjectDataChangedEventArgs(IDpni dpni, string handle)
        {
            Dpni = dpni;
            Handle = handle;
        }

        /// <summary>
        /// Gets dpni.
        /// </summary>
        public IDpni Dpni { get; }

        /// <summary>
        /// Gets the handle of the changed node.
        /// </summary>
        public string Handle { get; }
    }
}
