/*
 * Joins a chosen pipe to a collecting pipe with a short diagonal bevel next to their intersection.
 * GetUserInput asks for the collecting pipe, but only while none is stored, and marks the clicked
 * point on it with a cross marker. It then asks for the pipe to connect and stores the
 * intersection. ExecuteNonInteractive splits the connecting pipe at the intersection when needed
 * and keeps the clicked part. It draws the bevel, shortens that pipe to the bevel start, and lets
 * TrimFreiesEnde cut off a free end of the collecting pipe.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.MessageBox;
using Talrovel.Core.CadApi.ExtensionMethods;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Services;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Commands.CommandAdapter;
using Talrovel.Studio.Hydraulic.Shared.Layermodel;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("BevelTPiece", CommandAdapterType = typeof(IstAbwasserCommandAdapter))]
    class FaseInClickRichtungCommand : CadEntityCommand
    {
        private readonly IMessageBox _messageBox;
        private RohrsegmentEntity _anzuschliessendeLeitung;
        private CadLine _anzuschliessendeLeitungCadLine;
        /// <summary>
        /// Intersection of the collecting pipe as first picked and the connecting pipe; null means
        /// GetUserInput found none, and ExecuteNonInteractive then changes nothing.
        /// </summary>
        private Point3d? _intersectionPoint;
        private string _layerIdAnzuschließende;
        private string _layerIdSammel;
        private CadFormat _formatAnzuschließende;
        private PositionMarkerEntity _marker;
        /// <summary>
        /// Click point projected onto the collecting pipe; the bevel end is placed from the
        /// intersection towards this point, and the cross marker sits here.
        /// </summary>
        private Point3d _nearestPointOnSammelleitung;
        private RohrsegmentEntity _sammelleitung;
        private CadLine _sammelleitungCadLine;
        /// <summary>
        /// Keeps the collecting pipe line as first picked; GetUserInput computes the intersection
        /// against it, while _sammelleitungCadLine can be replaced by TrimFreiesEnde.
        /// </summary>
        private CadLine _selectedSammelleitung;


        public FaseInClickRichtungCommand(IMessageBox messageBox)
        {
            _messageBox = messageBox;
            // With auto-repeat, GetUserInput skips the collecting-pipe pick while _sammelleitung
            // is already set and only asks for the next pipe to connect.
            IsAutoRepeatCommand = true;
        }

        public override void ExecuteNonInteractive()
        {
            if (Canceled)
            {
                return;
            }

            // Nothing is drawn unless GetUserInput supplied both pipes and an intersection.
            if (_anzuschliessendeLeitung == null || _sammelleitung == null || _intersectionPoint == null)
            {
                return;

            }

            _anzuschliessendeLeitungCadLine = _anzuschliessendeLeitung.GetCadObject() as CadLine;

            if (_sammelleitungCadLine == null || _anzuschliessendeLeitungCadLine == null || _sammelleitung.SelectedByPoint == null
                || _anzuschliessendeLeitung.SelectedByPoint == null)
                return;

            // Layer and format are read before any change because SplitLine and every new line
            // copy them, and the source line is erased afterwards.
            _layerIdSammel = _sammelleitungCadLine.LayerID;
            _layerIdAnzuschließende = _anzuschliessendeLeitungCadLine.LayerID;
            _formatAnzuschließende = _anzuschliessendeLeitungCadLine.Format;

            // Projecting the click onto the line gives a point that lies on exactly one half after
            // a split, which decides the half to keep.
            var clickpointOnAnzuschlLeit = _anzuschliessendeLeitungCadLine.LineSegment3d.GetClosestPointTo_(_anzuschliessendeLeitung.SelectedByPoint.Value);

            // Splits only when the intersection lies strictly inside the connecting pipe. Example:
            // (0,0)-(4,0) crossed at (1,0) becomes (0,0)-(1,0) and (1,0)-(4,0), and a click near
            // (3,0) keeps the second half.
            if (_anzuschliessendeLeitungCadLine.IsPointOn(_intersectionPoint.Value)
                && !_anzuschliessendeLeitungCadLine.StartPoint.IsEqual(_intersectionPoint.Value)
                && !_anzuschliessendeLeitungCadLine.EndPoint.IsEqual(_intersectionPoint.Value))
            {
                var splittedLines = SplitLine(_anzuschliessendeLeitungCadLine, _intersectionPoint.Value).ToList();

                var line1 = splittedLines.ElementAt(0);
                CadDocument.Drawing.CadObjects.Add(line1, true);

                var line2 = splittedLines.ElementAt(1);
                CadDocument.Drawing.CadObjects.Add(line2, true);

                CadDocument.Drawing.CadObjects.Erase(_anzuschliessendeLeitungCadLine.Handle);

                _anzuschliessendeLeitungCadLine = line1.IsPointOn(clickpointOnAnzuschlLeit) ? line1 : line2;
            }

            // Bevel start lies on the kept connecting pipe at 0.1 times the direction vector from
            // the intersection towards the projected click. Bevel end takes the same step towards
            // the marked point on the collecting pipe.
            var startPointFase = _intersectionPoint + GetDirectionIntersectionpointToClickPointAnzuschliessendeLeitung(clickpointOnAnzuschlLeit, _intersectionPoint) * 0.1;
            var endPointFase = _intersectionPoint + GetDirectionIntersectionPointToClickpointSammelleitung(_intersectionPoint) * 0.1;

            // The bevel takes the connecting pipe's layer and format, not those of the collecting
            // pipe.
            var sammelLeitungFase = new CadLine(startPointFase.Value, endPointFase.Value)
            {
                LayerID = _layerIdAnzuschließende,
                Format = _formatAnzuschließende
            };
            CadDocument.Drawing.CadObjects.Add(sammelLeitungFase, true);

            // Keeps whichever endpoint is not the intersection and ends at the bevel start, so the
            // corner piece between intersection and bevel start disappears.
            var anzuschließendeLeitungVerkürzt = new CadLine(
                _anzuschliessendeLeitungCadLine.StartPoint.IsEqual(_intersectionPoint.Value)
                    ? _anzuschliessendeLeitungCadLine.EndPoint
                    : _anzuschliessendeLeitungCadLine.StartPoint,
                startPointFase.Value)
                {
                    LayerID = _layerIdAnzuschließende,
                    Format = _formatAnzuschließende
                };

            CadDocument.Drawing.CadObjects.Add(anzuschließendeLeitungVerkürzt, true);
            // Erases the line just replaced: the original pipe when no split happened, otherwise
            // the kept half.
            CadDocument.Drawing.CadObjects.Erase(_anzuschliessendeLeitungCadLine.Handle);

            TrimFreiesEnde(_intersectionPoint.Value, endPointFase.Value);
        }

        /// <summary>
        /// Shortens the collecting pipe only when it ends at the intersection and no other pipe on
        /// its layer has an endpoint there. The replacement runs from the bevel end to the endpoint
        /// farther from it, copies the layer but not the format, and becomes the new
        /// _sammelleitungCadLine.
        /// </summary>
        private void TrimFreiesEnde(Point3d intersectionPoint, Point3d intersectionPointFaseSammelleitung)
        {
            var gekreuzendeLeitungen = EntityRepository.GetEntities<RohrsegmentEntity>(null, _layerIdSammel)
                .Select(entity => entity.GetCadObject() as CadLine)
                .Where(line => (line.LineSegment3d.StartPoint.IsEqual(intersectionPoint) || line.LineSegment3d.EndPoint.IsEqual(intersectionPoint))
                               && line.Handle != _sammelleitungCadLine.Handle)
                .ToList();

            if (_sammelleitungCadLine.StartPoint.IsEqualTo(intersectionPoint) || _sammelleitungCadLine.EndPoint.IsEqualTo(intersectionPoint))
            {

                if (!gekreuzendeLeitungen.Any())
                {
                    var distStartPoint = _sammelleitungCadLine.StartPoint.DistanceTo(intersectionPointFaseSammelleitung);
                    var distEndPoint = _sammelleitungCadLine.EndPoint.DistanceTo(intersectionPointFaseSammelleitung);
                    // Example: collecting pipe (0,0)-(10,0) and bevel end (0.1,0) give distances
                    // 0.1 and 9.9, so (10,0) is kept.
                    var sammelEndPoint = distStartPoint > distEndPoint ? _sammelleitungCadLine.StartPoint : _sammelleitungCadLine.EndPoint;

                    var lineNew = new CadLine(intersectionPointFaseSammelleitung, sammelEndPoint)
                    {
                        LayerID = _sammelleitungCadLine.LayerID
                    };

                    CadDocument.Drawing.CadObjects.Add(lineNew, true);
                    CadDocument.Drawing.CadObjects.Erase(_sammelleitungCadLine);
                    _sammelleitungCadLine = lineNew;
                }
            }
        }

        /// <summary>
        /// Returns true only when both pipes are chosen and intersect; cancelling either pick
        /// returns false.
        /// </summary>
        public override bool GetUserInput()
        {
            var entityEditor = new CadEntityEditor(new StudioCadEditor(CadDocument), EntityRepository);
            // Only pipe layers are offered for selection.
            var logLayer = GewerkLayerManager.Instance.Layers
                .Where(layer => layer.IsPipeLayer)
                .Select(layer => layer.CadLayerID)
                .ToArray();

            if (_sammelleitung == null)
            {
                _sammelleitung = entityEditor.StartSelectEntity<RohrsegmentEntity>("Sammelleitung auswählen (der Clickpunkt ist maßgeblich für die Richtung in die gefast wird):",
                    logLayer);
                if (_sammelleitung == null)
                {
                    return false;
                }

                _sammelleitungCadLine = _sammelleitung.GetCadObject() as CadLine;
                _selectedSammelleitung = _sammelleitungCadLine;
                _nearestPointOnSammelleitung = _sammelleitungCadLine.LineSegment3d.GetClosestPointTo_(_sammelleitung.SelectedByPoint.Value);

                // The marker is created only while none exists.
                if (_marker == null)
                {
                    AddMarkerFliessrichtung();

                }

            }
            _anzuschliessendeLeitung = entityEditor.StartSelectEntity<RohrsegmentEntity>("Die anzuschließende Leitung auswählen:", logLayer);

            // Picking the collecting pipe again shows a notice and repeats the prompt until
            // another pipe is picked or the pick is cancelled.
            while (_anzuschliessendeLeitung != null && _sammelleitung.Handle == _anzuschliessendeLeitung.Handle)
            {
                _messageBox.Show("Die anzuschließende Leitung darf nicht identisch mit der Sammelleitung sein.", "Hinweis",
                    StudioMessageBoxButton.OK, StudioMessageBoxImage.Information, StudioMessageBoxResult.Cancel);
                _anzuschliessendeLeitung = entityEditor.StartSelectEntity<RohrsegmentEntity>("Die anzuschließende Leitung auswählen:", logLayer);
            }

            if (_anzuschliessendeLeitung == null)
                return false;

            _anzuschliessendeLeitungCadLine = _anzuschliessendeLeitung.GetCadObject() as CadLine;

            _intersectionPoint = _selectedSammelleitung.GetIntersectionPoint(_anzuschliessendeLeitungCadLine);
            return _intersectionPoint != null;
        }

        /// <summary>
        /// Returns the halves start-to-point and point-to-end with the stored layer and format,
        /// which must be set first. It returns null for a point off the line, which
        /// ExecuteNonInteractive avoids by testing IsPointOn first.
        /// </summary>
        private IEnumerable<CadLine> SplitLine(CadLine line, Point3d pointOnLine)
        {
            if (!line.IsPointOn(pointOnLine))
            {
                return null;
            }

            return new List<CadLine>
            {
                new CadLine(line.StartPoint, pointOnLine)
                {
                    LayerID = _layerIdAnzuschließende,
                    Format = _formatAnzuschließende
                },
                new CadLine(pointOnLine, line.EndPoint)
                {
                    LayerID = _layerIdAnzuschließende,
                    Format = _formatAnzuschließende
                }
            };
        }

        /// <summary>
        /// Direction vector of a helper line from the intersection to the clicked point on the
        /// collecting pipe; null only for a null intersection.
        /// </summary>
        private Vector3d? GetDirectionIntersectionPointToClickpointSammelleitung(Point3d? intersectionPoint)
        {
            if (intersectionPoint == null)
                return null;

            var dirAnzuschliessendeLeitung = new CadLine(intersectionPoint.Value, _nearestPointOnSammelleitung);

            return dirAnzuschliessendeLeitung.LineSegment3d.Direction;
        }

        /// <summary>
        /// Same as the method above, but towards the projected click on the connecting pipe, passed
        /// in rather than read from a field.
        /// </summary>
        private static Vector3d? GetDirectionIntersectionpointToClickPointAnzuschliessendeLeitung(Point3d nearestPointOnAnzuschliessenderLeitung, Point3d? intersectionPoint)
        {
            if (intersectionPoint == null)
                return null;

            var dirAnzuschliessendeLeitung = new CadLine(intersectionPoint.Value, nearestPointOnAnzuschliessenderLeitung);

            return dirAnzuschliessendeLeitung.LineSegment3d.Direction;
        }

        /// <summary>
        /// Makes the temporary layer visible, attaches a cross marker at the clicked point of the
        /// collecting pipe and requests a redraw so it shows at once.
        /// </summary>
        private void AddMarkerFliessrichtung()
        { 
            CadDocument.Drawing.Layers.GetTemporaryLayer().IsVisible = true;
            _marker = new CrossMarkerEntity
            {
                MarkerPosition = _nearestPointOnSammelleitung
            };
            _sammelleitung.AddMarkerEntity(_marker);
            CadDocument.RequestRedraw();
        }

        public override void OnTerminatingCommand()
        {
            // Removes the cross marker and any highlights before the base termination runs.
            CadDocument.ClearMarkersAndHighlights();
            base.OnTerminatingCommand();
        }
    }
}
