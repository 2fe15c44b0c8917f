/*
 * Delegate that receives a component id and a sequence of insertion points.
 */
using System.Collections.Generic;
using System.Windows;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;

public delegate void PlaceRoofDrainsInDrawingAutomaticallyCallback(string componentId, IEnumerable<Point> insertionPoints);
