using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using System.Collections.Generic;

namespace Talrovel.Core.EntityModel.EntityEditor
{
    /// <summary>
    /// interaktiver Editor für CADEntities
    /// </summary>
    public interface ICadEntityEditor
    {
        /// <summary>
        /// Editiert die Entities interaktiv
        /// </summary>
        /// <param name="Document">Zu editierendes Dokument</param>
        /// <param name="entities">Die zu editierenden Entities</param>
        bool Edit(IDrawing Document, IEnumerable<CadEntity> entities);
    }
}
