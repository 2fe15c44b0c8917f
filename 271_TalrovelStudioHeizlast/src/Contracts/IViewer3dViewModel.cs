/*
 * Contract through which a 3D viewer gets its entities and world bounds with progress reporting,
 * plus a title and refresh and hide notifications.
 */
using System.Collections.Generic;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.EntityModel.Enities;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Contracts
{
    public interface IViewer3dViewModel
    {
        IEnumerable<CadEntity> Get3dEntites(IExceptionalProgressIndicator progressIndicator);

        BoundBlock3d GetWorldBoundBlock3d(IExceptionalProgressIndicator progressIndicator);

        string Titel { get; }

        event System.EventHandler Refreshing;
        event System.EventHandler Hiding;
    }
}
