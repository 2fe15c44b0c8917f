using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Studio.EntityModel
{
    /// <summary>
    /// Uses the .NET PropertyGrid Control to edit entities.
    /// </summary>
    public class PropertyGridCadEntityEditor : ICadEntityEditor
    {
        public bool Edit(IDrawing cadDocument, IEnumerable<CadEntity> entities)
        {
            return true;
        }
    }
}
