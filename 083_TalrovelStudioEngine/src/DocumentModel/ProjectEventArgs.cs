using System;

namespace Talrovel.Studio.Engine.DocumentModel
{
    /// <summary>
    /// Ereignisdaten für die ProjectCreated- und ActiveProjektChanged-Ereignisse.
    /// </summary>
    public class ProjectEventArgs : System.EventArgs 
    {
        /// <summary>
        /// Das Projekt
        /// </summary>
        public Project Project{ get; internal set; } 
    }
}
