using System;
using System.Linq;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.EntityModel.Commands
{
    /// <summary>
    /// Führt die Aktion, die der Aufrufer (ein Kontextmenü oder ein Quick-Fix) setzt, für jedes ausgewählte
    /// Entity aus; Name und Beschreibung setzt ebenfalls der Aufrufer.
    /// </summary>
    [CommandRegistration("ExecuteActionForSelectedEntities", Hidden = true)]
    public class ExecuteActionForSelectedEntitiesCommand : CadEntityCommand
    {
        /// <summary>
        /// Ruft die Aktion ab, die für jedes ausgewählte Entity ausgeführt wird, oder legt diese fest.
        /// </summary>
        public Action<CadEntity> ExecuteActionForSelectedEntities { get; set; }

        public override void ExecuteNonInteractive()
        {
            foreach (var entity in SelectedEntities.ToList())
            {
                ExecuteActionForSelectedEntities?.Invoke(entity);
            }
        }
    }
}
