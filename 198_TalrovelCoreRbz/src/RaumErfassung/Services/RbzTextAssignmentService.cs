/*
 * Produces label placements for a room's name and number at the top edge of its original bounding
 * box, on a fixed text layer, using the style and height from the labelling settings. The public
 * method decides which labels to make from the two alignment settings. The helper turns each label
 * into a text path point, collected in an instance list that the result wraps.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Ergebnisse;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.RaumErfassung.Services;

public class RbzTextAssignmentService
{
    private const string Textlayer = "DEND_A_Raumbeschriftung";
    /// <summary>
    /// Shared between the public method and its helpers; each call starts it afresh.
    /// </summary>
    private List<CntPathPoint> _pathPoints;

    public IRenderPaths TryGetTextPositionierungsPathPoints(RbzRoomInfo rbzRoomInfo, Beschriftung beschriftung)
    {
        _pathPoints = new List<CntPathPoint>();

        BoundingBox boundingBox = rbzRoomInfo.OriginalBoundingBox;

        // Equal alignments merge number and name into one label, such as "101 Kitchen"; if both
        // are Ohne, the helper adds nothing.
        if (beschriftung.Allgemein.AusrichtungRaumname == beschriftung.Allgemein.AusrichtungRaumnummer)
        {
            string text = $"{rbzRoomInfo.RaumNummer} {rbzRoomInfo.RaumName}";
            CreateBeschriftungsPathPoint(beschriftung, boundingBox, text, beschriftung.Allgemein.AusrichtungRaumname);
        }
        else
        {
            // Otherwise each text gets its own label unless its alignment is Ohne.
            if (beschriftung.Allgemein.AusrichtungRaumname !=
                BeschriftungAllgemein.BeschriftungsAusrichtung.Ohne)
            {
                CreateBeschriftungsPathPoint(beschriftung, boundingBox, rbzRoomInfo.RaumName,
                    beschriftung.Allgemein.AusrichtungRaumname);
            }

            if (beschriftung.Allgemein.AusrichtungRaumnummer !=
                BeschriftungAllgemein.BeschriftungsAusrichtung.Ohne)
            {
                CreateBeschriftungsPathPoint(beschriftung, boundingBox, rbzRoomInfo.RaumNummer,
                    beschriftung.Allgemein.AusrichtungRaumnummer);
            }
        }

        return new TextRenderPaths(_pathPoints);
    }

    private void CreateBeschriftungsPathPoint(Beschriftung beschriftung, BoundingBox boundingBox, string text,
        BeschriftungAllgemein.BeschriftungsAusrichtung ausrichtung)
    {
        var cntText = new CntText()
        {
            Text = text,
            StyleId = beschriftung.Allgemein.Beschriftungsstil,
            Height = beschriftung.Allgemein.Beschriftungsshöhe
        };


        // Any alignment other than Links, Rechts or Mitte returns without adding a point. All
        // three anchor at the top of the box with top vertical alignment, at the left corner, the
        // right corner or the center.
        switch (ausrichtung)
        {
            default:
                return;
            case BeschriftungAllgemein.BeschriftungsAusrichtung.Links:
                cntText.VertAlignment = CntText.VerticalAlignment.Top;
                cntText.HorzAlignment = CntText.HorizontalAlignment.Left;
                AddTextPathPoint(boundingBox.TopLeft, cntText);
                break;
            case BeschriftungAllgemein.BeschriftungsAusrichtung.Rechts:
                cntText.VertAlignment = CntText.VerticalAlignment.Top;
                cntText.HorzAlignment = CntText.HorizontalAlignment.Right;
                AddTextPathPoint(boundingBox.TopRight, cntText);
                break;
            case BeschriftungAllgemein.BeschriftungsAusrichtung.Mitte:
                cntText.VertAlignment = CntText.VerticalAlignment.Top;
                cntText.HorzAlignment = CntText.HorizontalAlignment.Mid;
                AddTextPathPoint(boundingBox.TopCenter, cntText);
                break;
        }
    }

    private void AddTextPathPoint(Teigha.Geometry.Point3d position, CntText cntText)
    {
        var item = new CntPathPoint(position, Textlayer, null, cntText, 0d);
        _pathPoints.Add(item);
    }
}
