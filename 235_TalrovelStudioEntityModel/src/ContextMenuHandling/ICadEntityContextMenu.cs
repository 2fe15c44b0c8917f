using System.Collections.ObjectModel;
using Talrovel.Common.Commands;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Studio.EntityModel.ContextMenuHandling
{
    /// <summary>
    /// Liefert die Kommandos des Kontextmenüs eines Entities; die Klasse nennt mit
    /// <see cref="CadEntityContextMenuAttribute"/> den Entity-Typ, für den sie gilt.
    /// </summary>
    public interface ICadEntityContextMenu
    {
        /// <summary>
        /// Gibt die Kommandos für das angeklickte Entity zurück.
        /// </summary>
        ObservableCollection<Command> GetContextMenu(CadEntity entity);
    }
}
