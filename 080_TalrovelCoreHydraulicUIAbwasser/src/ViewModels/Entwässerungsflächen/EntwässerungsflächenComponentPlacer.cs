/*
 * Declares the callbacks and handlers through which the drainage-area view models ask their host
 * to add, hatch, edit, rename or remove areas, to open a placement dialog and to place drains. It
 * also declares an interface over a drawing polyline that a handle lookup returns.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen
{
    public delegate void AddAreaCallback();

    /// <summary>
    /// show switches the hatching on or off, and isDachfläche tells roof areas from other areas.
    /// </summary>
    public delegate void EntwässerungsflächeHatchedHandler(bool show, bool isDachfläche);

    public delegate void EntwässerungsflächenEditedHandler(IEnumerable<Entwässerungsfläche> dachflächen);

    /// <summary>
    /// The old name is passed together with the renamed area.
    /// </summary>
    public delegate void EntwässerungsflächeRenamedHandler(Entwässerungsfläche dachfläche, string alterName);

    public delegate void EntwässerungsflächenPlacementDialogCallback(Entwässerungsfläche entwässerungsfläche);

    public delegate void EntwässerungsflächeRemovedHandler(Entwässerungsfläche entwässerungsfläche);

    public delegate void PlaceDrainsInDrawingCallback(string componentId, int count);

    /// <summary>
    /// Unlike the count-based callbacks, this one receives explicit WPF insertion points.
    /// </summary>
    public delegate void PlaceDrainsInDrawingAutomaticallyCallback(string componentId, IEnumerable<Point> insertionPoints);

    public delegate void PlaceDrainsInDrawingOnLineCallback(string componentId, int count);

    /// <summary>
    /// Looks up a polyline from its CAD handle string.
    /// </summary>
    public delegate IEntwässerungsflächePolyLine TryGetPolyLineByCadHandleCallback(string handle);

    public interface IEntwässerungsflächePolyLine
    {
        PointCollection GetPointCollection();
        /// <summary>
        /// Tests a WPF point against the outline that GetPointCollection returns.
        /// </summary>
        bool IsPointInside(System.Windows.Point point);
    }
}
