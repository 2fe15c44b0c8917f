/*
 * Internal contract for aligning, centering, distributing and rotating CAD objects identified by
 * handles. Align and center operations take an optional target position of the Teigha Point3d
 * type, which the alias picks over any other Point3d in scope; distribute operations take only the
 * handles, and rotation takes a Winkel angle.
 */
using Teigha.Geometry;
using Point3d = Teigha.Geometry.Point3d;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.CadApi;
using System.Collections.Generic;

namespace Talrovel.Studio.CadApi.Services
{
    interface ICadObjectAlignmentService
    {
        void AlignObjectsBottom(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition);

        void AlignObjectsLeft(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition);

        void AlignObjectsRight(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition);

        void AlignObjectsTop(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition);

        void CenterObjectsHorizontal(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition);

        void CenterObjectsVertical(IEnumerable<CadHandle> cadHandles, Point3d? targetPosition);

        void DistributeObjectsHorizontal(IEnumerable<CadHandle> cadHandles);

        void DistributeObjectsVertical(IEnumerable<CadHandle> cadHandles);

        void RotateObjects(IEnumerable<CadHandle> cadHandles, Winkel rotationsWinkel);
    }
}
