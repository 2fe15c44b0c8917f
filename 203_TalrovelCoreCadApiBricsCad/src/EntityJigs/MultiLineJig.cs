/*
 * Previews several parallel coloured lines while the user drags a point away from a base point.
 * Each sample is converted into the UCS and handed to the MultiLineCreationService, which supplies
 * the segments. WorldDraw then draws every segment as a transient line in its own colour rather
 * than changing a database entity. Segment coordinates are treated as UCS coordinates and mapped
 * into the world by pushing the UCS matrix.
 */
using System.Drawing;
using BCAppServ = Bricscad.ApplicationServices;
using BCEditor = Bricscad.EditorInput;
using BcGiDraw = Teigha.GraphicsInterface;
using BcGe = Teigha.Geometry;
using Talrovel.Core.CadApi.Services.Trace;
using ObjectId = Teigha.DatabaseServices.ObjectId;
using PromptResult = Bricscad.EditorInput.PromptResult;
using SymbolTable = Teigha.DatabaseServices.SymbolTable;

namespace Talrovel.Core.CadApi.BricsCad.EntityJigs
{
    public class MultiLineJig : BCEditor.DrawJig
    {
        /// <summary>
        /// Line type applied to every preview line, so the segments are drawn with it rather than
        /// with the current line type.
        /// </summary>
        private readonly ObjectId _continuousLineType;

        private readonly MultiLineCreationService _multiLineCreationService;

        private BcGe.Point3d _position;

        public BcGe.Point3d BasePoint3d;

        #region Constructors

        public MultiLineJig(MultiLineCreationService multiLineCreationService, BcGe.Matrix3d currentUserCoordinateSystem, BcGe.Point3d basePoint3d, ObjectId continuousLineType)
        {
            _multiLineCreationService = multiLineCreationService;
            Ucs = currentUserCoordinateSystem;
            BasePoint3d = basePoint3d;
            _continuousLineType = continuousLineType;
        }

        #endregion Constructors

        public BcGe.Matrix3d Ucs { get; }

        #region Methods

        protected override bool WorldDraw(BcGiDraw.WorldDraw draw)
        {
            var geometry = draw.Geometry;

            if (geometry != null)
            {
                // The UCS matrix maps the segment points, kept in UCS coordinates, into the world;
                // the matching PopModelTransform restores the previous transform.
                geometry.PushModelTransform(Ucs);

                foreach (MultiLineSegment multiLineSegment in _multiLineCreationService.MultiLineSegments)
                {
                    Color colorRgb = multiLineSegment.Color;

                    // Only the RGB channels of the segment colour are used.
                    draw.SubEntityTraits.TrueColor = new global::Teigha.Colors.EntityColor(colorRgb.R, colorRgb.G, colorRgb.B);
                    draw.SubEntityTraits.LineType = _continuousLineType;

                    geometry.WorldLine(multiLineSegment.OffsetStartPosition, multiLineSegment.OffsetEndPosition);
                }

                geometry.PopModelTransform();
            }

            return true;
        }

        protected override BCEditor.SamplerStatus Sampler(BCEditor.JigPrompts prompts)
        {
            var draggingOptions =
                new BCEditor.JigPromptPointOptions("\n")
                {
                    BasePoint = BasePoint3d,
                    UseBasePoint = true,
                    UserInputControls = BCEditor.UserInputControls.GovernedByOrthoMode | BCEditor.UserInputControls.NullResponseAccepted | BCEditor.UserInputControls.Accept3dCoordinates | BCEditor.UserInputControls.AcceptMouseUpAsPoint | BCEditor.UserInputControls.GovernedByUCSDetect
                };

            BCEditor.PromptPointResult dragPromptResult = prompts.AcquirePoint(draggingOptions);

            // Cancel and Error end the drag; any other status, including a null response, goes on
            // to use the returned point.
            if ((dragPromptResult.Status == BCEditor.PromptStatus.Cancel) ||
                (dragPromptResult.Status == BCEditor.PromptStatus.Error))
            {
                return BCEditor.SamplerStatus.Cancel;
            }

            var currentPosition = dragPromptResult.Value;
            // Brings the world point into the UCS given to the constructor, the inverse of the
            // transform that WorldDraw pushes.
            var position = currentPosition.TransformBy(Ucs.Inverse());
            _position = position;

            _multiLineCreationService.UpdatePosition(position);

            // OK is returned even when the point has not moved, so every sample triggers a redraw.
            return BCEditor.SamplerStatus.OK;
        }

        #endregion Methods
    }
}
