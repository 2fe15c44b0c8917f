using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.CadApi.Commands;

namespace Talrovel.Studio.EntityModel.Commands
{
    /// <summary>
    /// Basis der Kommandos, die auf den Entities einer Zeichnung arbeiten: zum CAD-Kommando kommen das
    /// Entity-Repository der Zeichnung und die ausgewählten Entities (von einem Kontextmenü, einem
    /// aufrufenden Kommando oder der eigenen Benutzereingabe gesetzt).
    /// </summary>
    public abstract class CadEntityCommand : CadApiCommand
    {
        /// <summary>
        /// Ruft das Entity-Repository der Zeichnung des Kommandos ab.
        /// </summary>
        public ICadEntityRepository EntityRepository => CadDocument?.Drawing?.GetEntityRepository();

        /// <summary>
        /// Ruft die ausgewählten Entities ab oder legt diese fest.
        /// </summary>
        public List<CadEntity> SelectedEntities { get; set; } = new List<CadEntity>();

        /// <summary>
        /// Ruft das erste ausgewählte Entity ab; Setzen ersetzt die Auswahl durch dieses eine Entity (null leert sie).
        /// </summary>
        public CadEntity SelectedEntity
        {
            get { return SelectedEntities?.FirstOrDefault(); }
            set { SelectedEntities = value == null ? new List<CadEntity>() : new List<CadEntity> { value }; }
        }
    }
}
