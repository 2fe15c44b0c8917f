/*
 * Declares how flow paths, sections and pipe-network parts are displayed. Each target has a Show
 * overload with an optional zoom flag and a ShowError overload without one, plus a Zoom for
 * sections. Sections and parts also take a nullable flag saying whether they belong to one flow
 * path.
 */
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Services
{
    public interface IBauteilAnzeigeService
    {
        void Show(IFließweg fließweg, bool zoom = false);

        void Show(IEnumerable<Teilstrecke> teilstrecken, bool? handlesBelongToSameFlowPath, bool zoom = false);

        void Show(IEnumerable<IRohrnetzBauteil> rohrnetzBauteil, bool? handlesBelongToSameFlowPath, IEnumerable<string> additionalObjectIds = null, bool zoom = false);

        void ShowError(IFließweg fließweg);

        void ShowError(IEnumerable<Teilstrecke> teilstrecken, bool? handlesBelongToSameFlowPath);

        void ShowError(IEnumerable<IRohrnetzBauteil> rohrnetzBauteile, bool? handlesBelongToSameFlowPath, IEnumerable<string> additionalObjectIds = null);

        void Zoom(IEnumerable<Teilstrecke> teilstrecken);
    }
}
