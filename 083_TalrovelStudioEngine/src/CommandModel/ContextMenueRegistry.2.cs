/*
 * Exposes a sequence of StudioCommand objects through IContextMenueRegistry by way of a read-only
 * Commands property backed by a private field.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.Commands.DocumentHandling;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Services.Logging;
using Talrovel.Studio.Engine.Services.Service.Interface;
using Talrovel.Studio.Engine.UI.Controls.DocumentClasses;
using Talrovel.Studio.Engine.UI.Controls.Helpers;

using Talrovel.Filestorage;

using Menu = System.Windows.Controls.Menu;
using ContextMenu = System.Windows.Controls.ContextMenu;
using MenuItem = System.Windows.Controls.MenuItem;


using Talrovel.Studio.Engine.Properties;
using Talrovel.Studio.Engine.Infos.ServicesImplementation;
using Talrovel.Studio.Engine.Documents;
using Talrovel.Studio.Engine.DocumentModel;
using System.Windows;
using Talrovel.Studio.Engine.Services.Service.Base;

namespace Talrovel.Studio.Engine.CommandModel
{
    class ContextMenueRegistry : IContextMenueRegistry
    {
        private IEnumerable<StudioCommand> _commands;

        /// <summary>
        /// Returns the field reference itself rather than a copy, so callers enumerate the same
        /// sequence instance that the registry holds, and they see null if the field was never
        /// assigned.
        /// </summary>
        public IEnumerable<StudioCommand> Commands { get { return _commands; } }

        private IEnumerable<StudioCommand> GetCommandsThatAreApplicable()
        {
            yield return null;
        }

    }
}
