/*
 * Declares a single-method contract for editing a collection of CAD entities within a drawing.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;

using System.Collections.Generic;

namespace Talrovel.Core.EntityModel.Beschriftung
{
    public interface ICadEntityEditor
    {
        bool Edit(IDrawing Document, IEnumerable<CadEntity> entities);
    }
}
