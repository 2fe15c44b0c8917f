using System.Collections.Generic;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.EntityModel.Editors;
using Talrovel.Studio.Engine;

namespace Talrovel.Studio.EntityModel
{
    /// <summary>
    /// Uses the .NET PropertyGrid Control to edit entities.
    /// </summary>
    public class PropertyGridCadEntityEditor : ICadEntityEditor
    {
        public bool Edit(CadDocument cadDocument, IEnumerable<CadEntity> entities)
        {
            return true;
        }
    }
}
