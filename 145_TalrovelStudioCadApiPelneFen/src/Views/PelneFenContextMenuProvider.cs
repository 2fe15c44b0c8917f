using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Talrovel.Common;
using Talrovel.Common.Commands;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.EntityModel.ContextMenuHandling;

namespace Talrovel.Studio.CadApi.PelneFen.Views
{
    /// <summary>
    /// Shows the context menu of the entity under the cursor: the commands of every <see cref="ICadEntityContextMenu"/>
    /// of the loaded Talrovel assemblies whose <see cref="CadEntityContextMenuAttribute"/> names the entity's type or a
    /// base type of it.
    /// </summary>
    public class PelneFenContextMenuProvider
    {
        private readonly IUnityContainer _unityContainer;
        private List<Type> _contextMenuTypes;

        public PelneFenContextMenuProvider(IUnityContainer unityContainer)
        {
            _unityContainer = unityContainer;
        }

        /// <summary>
        /// Opens the menu at the view; nothing opens when no entity is under the cursor or no menu has commands for it.
        /// </summary>
        public void ShowContextMenu(PelneFenView view)
        {
            var entity = view.GetClickedEntity();
            if (entity == null)
            {
                return;
            }

            var commands = GetCommands(entity).ToList();
            if (commands.Count == 0)
            {
                return;
            }

            var menu = new ContextMenu { PlacementTarget = view };
            foreach (var command in commands)
            {
                menu.Items.Add(new MenuItem { Header = command.Name ?? command.ID, Command = command });
            }

            menu.IsOpen = true;
        }

        private IEnumerable<Command> GetCommands(CadEntity entity)
        {
            // The menus are registered under their type names on first use, when all plug-ins are loaded.
            _contextMenuTypes = _contextMenuTypes ?? _unityContainer.RegisterTypesAssignableFrom<ICadEntityContextMenu>().ToList();
            return _contextMenuTypes
                .Where(type => type.GetCustomAttributes<CadEntityContextMenuAttribute>().Any(attribute => attribute.EntityType.IsInstanceOfType(entity)))
                .SelectMany(type => _unityContainer.Resolve<ICadEntityContextMenu>(type.Name).GetContextMenu(entity))
                .Where(command => command != null);
        }
    }
}
