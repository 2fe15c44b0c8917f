/*
 * Entity type registered as ZeichnungsRahmen that adds no data beyond the base entity; the frame
 * symbol is built on it.
 */
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Studio.PlotWizard.Entities.Drawing
{
    [CadEntityRegistration("ZeichnungsRahmen", "ZeichnungsRahmen")]
    public class ZeichnungsRahmenEntity : CadEntity
    {
        public ZeichnungsRahmenEntity()
        {
        }
    }
}
