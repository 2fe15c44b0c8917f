/*
 * Supplies right-click command lists for heating-surface entities, each class bound to its entity
 * type by the CadEntityContextMenu attribute. The base heating-surface type gets an empty list.
 * Radiators get one rotate command, resolved from the service locator and given the clicked
 * entity.
 */
using System.Collections.ObjectModel;
using Talrovel.Common.Commands;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Studio.EntityModel.ContextMenuHandling;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Commands;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Heizlast.Entities.ContextMenues {
  [CadEntityContextMenu(typeof(HeizflaechenBasisEntity))]
  public class HeizflaechenEntityContextMenu : ICadEntityContextMenu {

    public ObservableCollection<Command> GetContextMenu(CadEntity entity) {
      ObservableCollection<Command> items = new ObservableCollection<Command>();
      return items;
    }
  }

  // ---------------------------------------------------------------------

  [CadEntityContextMenu(typeof(HeizkoerperEntity))]
  public class HeizkoerperEntityContextMenu : ICadEntityContextMenu {
    public ObservableCollection<Command> GetContextMenu(CadEntity entity) {
      ObservableCollection<Command> items = new ObservableCollection<Command>();

      var drehCommand = ServiceLocator.Resolve<ICommandInterpreter>().ResolveCommand<DreheHeizkörperCommand>();
      // The cast with as leaves the property null if the clicked entity is not a
      // HeizkoerperEntity.
      drehCommand.HeizkoerperEntity = entity as HeizkoerperEntity;
      items.Add(drehCommand);
      return items;
    }
  }
}
