/*
 * Declares how an UpwDocument is turned into an IMutablePipeNetwork, plus a void step
 * ÜbernehmeTeilstreckenMerkmale that works on one Teilstrecke.
 */
using System;
using Talrovel.Api.Upw;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    public interface IUpwPipeworkConverter
    {
        IMutablePipeNetwork Convert(UpwDocument upwDocument);
        void ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke);
    }
}
