/*
 * Exposes a start component's characteristics and an optional 3D connection point, which may be
 * null.
 */
using System.Windows.Media.Media3D;

using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile
{
    public interface IStartBauteil : IRohrnetzBauteil
    {
        StartBauteilMerkmale Merkmale { get; }

        Point3D? AnschlussPosition { get; }
    }
}
