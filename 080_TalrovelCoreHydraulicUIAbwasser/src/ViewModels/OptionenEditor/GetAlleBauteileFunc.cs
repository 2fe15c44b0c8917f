/*
 * A delegate that supplies every pipe-network component on request.
 */
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
    public delegate IEnumerable<IRohrnetzBauteil> GetAlleBauteileFunc();
}
