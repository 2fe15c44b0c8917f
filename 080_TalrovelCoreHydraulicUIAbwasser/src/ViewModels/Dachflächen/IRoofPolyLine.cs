/*
 * Roof outline contract: returns its vertices as a WPF PointCollection and answers point-inside
 * tests.
 */
using System.Windows;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;

public interface IRoofPolyLine
{
    PointCollection GetPointCollection();

    bool IsPointInside(Point point);
}
