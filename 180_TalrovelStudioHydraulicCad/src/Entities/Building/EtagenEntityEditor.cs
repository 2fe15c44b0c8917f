/*
 * Floor entity editor that relies entirely on the inherited property-grid editing.
 */
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Studio.EntityModel.Editors;

namespace Talrovel.Studio.Hydraulic.Cad.Entities.Building
{
    public class EtagenEntityEditor : PropertyGridCadEntityEditor
    {
    }
}
