using System.Collections.Generic;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Haustechnik.Errors;
using Talrovel.Studio.Heizlast.Entities.Gebäude;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;

namespace Talrovel.Studio.Heizlast.Errors.Fixes
{
    /// <summary>
    /// Fix die die falsche Blattebene an der zugeordneten polyline korregiert.
    /// wenn keine wand vorhanden ist, dann wird die wand erstellt.
    /// </summary>
    public class CreateVirtuelleWandEntityFix : TalrovelInterfaceMessage
    {
        /// <summary>
        /// Erstellt den Fix für das übergebene horizontale Bauteil
        /// </summary>
        /// <param name="message"></param>
        /// <param name="entity"></param>
        /// <param name="entities"></param>
        /// <param name="fixBeschreibung"></param>
        public CreateVirtuelleWandEntityFix(string message, HorizontalesBauteilEntity entity, IEnumerable<CadEntity> entities, string fixBeschreibung)
            : base(message)
        {
        }

        #region Private Methods

        void KorrigiereEntity(CadEntity entity)
        {
        }

        #endregion
    }
}
