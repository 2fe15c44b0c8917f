/*
 * Two enums classify CAD objects. CadObjectType lists each object kind from None upward.
 * CadObjectTypeFilter reuses the numeric values of a subset of those kinds, so a filter value
 * casts straight to its CadObjectType.
 */
using System;

namespace Talrovel.Studio.CadApi
{
    public enum CadObjectType
    {
        None = 0,
        Layer,
        LineType,
        Block,
        BlockRef,
        BlockAnonym,
        Line,
        Circ,
        Ellipse,
        Polyline,
        Hatch,
        LayerFormat,
        Text,
        Point,
        Attribute
    }

    public enum CadObjectTypeFilter
    {
        BlockRef = CadObjectType.BlockRef,
        Line = CadObjectType.Line,
        Circ = CadObjectType.Circ,
        Ellipse = CadObjectType.Ellipse,
        Polyline = CadObjectType.Polyline,
        Text = CadObjectType.Text
    }
}
