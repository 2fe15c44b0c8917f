/*
 * Conversion and drawing helpers for the service. They turn positions and colours into VectorDraw
 * and System.Drawing values, pick a pen colour per medium, find a component's centre and draw a
 * pipe segment as a line. Medium colours come from one table, reached either by enum value or by a
 * case-insensitive name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Api.Upw;
using Talrovel.Common;
using Talrovel.Core.Upw.Ui.Contracts;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Core.Upw.Ui.CadView.Services
{
    internal static class UpwVDrawExtensions
    {
        /// <summary>
        /// Each medium's colour is taken from the shared selection colours and converted once, when
        /// the class loads.
        /// </summary>
        private static readonly IReadOnlyDictionary<UpwMedium, Color> MediumColorDict = new Dictionary<UpwMedium, Color> {
            { UpwMedium.NONE, Color.Black },
            { UpwMedium.COLDWATER, SelectionColors.KaltwasserColor.ToDrawingColor() },
            { UpwMedium.HOTWATER, SelectionColors.WarmwasserColor.ToDrawingColor() },
            { UpwMedium.HOTWATERCIRCULATION, SelectionColors.ZirkulationPwhColor.ToDrawingColor() },
            { UpwMedium.COLDWATERCIRCULATION, SelectionColors.ZirkulationPwcColor.ToDrawingColor() },
            { UpwMedium.PURE_WATER, SelectionColors.SpülColor.ToDrawingColor() },
            { UpwMedium.WASTEWATER, SelectionColors.SchmutzWasserColor.ToDrawingColor() },
            { UpwMedium.WASTEWATER_LINE, SelectionColors.SchmutzWasserGrundleitungsColor.ToDrawingColor() },
            { UpwMedium.RAINWATER, SelectionColors.RegenwasserColor.ToDrawingColor() },
            { UpwMedium.RAINWATER_LINE, SelectionColors.RegenwasserGrundleitungsColor.ToDrawingColor() },
            { UpwMedium.VENTILATION, SelectionColors.LüftungsColor.ToDrawingColor() },
            { UpwMedium.SEWER, SelectionColors.MischwasserColor.ToDrawingColor() },
            { UpwMedium.EMERGENCY_DRAIN_WATER, SelectionColors.NotEntleerungsColor.ToDrawingColor() },
            { UpwMedium.PRESSURE_DRAINAGE_RAINWATER, SelectionColors.RegenwasserDruckentwässerungsColor.ToDrawingColor() },
            { UpwMedium.EMERGENCY_DRAIN_DRAINAGE, SelectionColors.NotEntleerungsDruckentwässerungsColor.ToDrawingColor() },
            { UpwMedium.VACUUM_WATER, SelectionColors.VakuumColor.ToDrawingColor() },
            { UpwMedium.GREASE_LINE, SelectionColors.FettLeitungsColor.ToDrawingColor() },
            { UpwMedium.HEATING_FLOW, SelectionColors.HeizungsVorlaufColor.ToDrawingColor() },
            { UpwMedium.HEATING_RETURN, SelectionColors.HeizungsRücklaufColor.ToDrawingColor() },
            { UpwMedium.COOLING_FLOW, SelectionColors.KälteVorlaufColor.ToDrawingColor() },
            { UpwMedium.COOLING_RETURN, SelectionColors.KälteRücklaufColor.ToDrawingColor() },
            { UpwMedium.NPW, SelectionColors.NpwColor.ToDrawingColor() },
            { UpwMedium.HYDR, SelectionColors.HydrColor.ToDrawingColor() },
        };

        /// <summary>
        /// Fallback for names that do not resolve to a mapped medium.
        /// </summary>
        private static readonly Color DefaultConnectorColor = Color.Gray;

        /// <summary>
        /// Copies the alpha, red, green and blue channels unchanged.
        /// </summary>
        public static Color ToDrawingColor(this System.Windows.Media.Color color)
            => Color.FromArgb(color.A, color.R, color.G, color.B);

        public static gPoint ToVDrawPoint(this Point3D point3D)
            => new(point3D.X, point3D.Y, point3D.Z);


        public static gPoint GPoint(this UpwPosition position)
            => new(position.X, position.Y, position.Z);

        /// <summary>
        /// Parses the name ignoring case, so "coldwater" finds COLDWATER; null, unparsable or
        /// unmapped names give gray. Enum.TryParse also accepts numeric strings, which map by enum
        /// value. The caller passes a connection id here.
        /// </summary>
        public static Color GetMediumColor(string medium)
        {
            return medium != null && Enum.TryParse(medium, true, out UpwMedium upwMedium) && MediumColorDict.TryGetValue(upwMedium, out var mediumColor)
                ? mediumColor
                : DefaultConnectorColor;
        }

        /// <summary>
        /// Unmapped values give MediumPurple, unlike the gray returned by GetMediumColor.
        /// </summary>
        public static Color MediumColor(this UpwMedium medium)
            => MediumColorDict.TryGetValue(medium, out var mediumColor)
            ? mediumColor
            : Color.MediumPurple;

        /// <summary>
        /// Averages the connection positions; for example, (0,0,0) and (2,4,0) give (1,2,0). With
        /// no connections the divisor is clamped to 1 and the sums are 0, so the result is the
        /// origin.
        /// </summary>
        public static gPoint CalculateCenter(this UpwComponent component)
        {
            var average = 1.0 / Math.Max(1, component.Connections.Count());

            return new gPoint(
                component.Connections.Sum(c => c.Position.X) * average,
                component.Connections.Sum(c => c.Position.Y) * average,
                component.Connections.Sum(c => c.Position.Z) * average
            );
        }

        /// <summary>
        /// Draws a line from the first connection to the second and returns its handle; any further
        /// connections are ignored. Fewer than two connections throw at the index, which is why the
        /// caller checks the count first.
        /// </summary>
        public static vdHandle CreateLine(this UpwComponent upwComponent, vdDocument vdDocument)
        {
            var upwConnections = upwComponent.Connections.ToArray();
            
            var vdLine = new vdLine(vdDocument, upwConnections[0].Position.GPoint(), upwConnections[1].Position.GPoint())
            {
                LineWeight = VdConstLineWeight.vdLnWt060
            };

            vdDocument.Model.Entities.AddItem(vdLine);
            vdLine.PenColor = new vdColor(upwComponent.Medium.MediumColor());

            return vdLine.Handle;
        }
    }
}
