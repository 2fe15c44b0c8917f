/*
 * Converts a CadLeader into a VectorDraw vdLeader with a hook and back again. When writing, the
 * scaled points become the leader's vertex list, and an existing vdMText found by MultiTextHandle
 * is attached as the leader's text. When reading, the vertices, arrow size and text handle are
 * copied back. CreateFigure and ChangeFigure write a figure, CreateGraphicObject reads one, and
 * PostAddItemAction runs after a new leader has been added to the document.
 */
using System;
using System.Threading.Tasks;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.Resolver;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public class VectorDrawLeader : VectorDrawAdapter
    {
        protected vdLeader _figureLeader;

        /// <summary>
        /// Holds the text entity found by handle in CopySpecificDataToFigure, so that
        /// PostAddItemAction can remove it from the layout.
        /// </summary>
        private vdMText _mText;

        public CadLeader LeaderToCAD => GraphicPrimitive as CadLeader;

        protected CadLeader LeaderFromCAD { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureLeader = new vdLeader();
            _figureLeader.SetUnRegisterDocument(doc);
            _figureLeader.setDocumentDefaults();

            _figureLeader.LeaderType = vdLeader.DimLeaderType.LeaderWithHook;

            CopyBaseDataToFigure(LeaderToCAD, _figureLeader, doc);
            CopySpecificDataToFigure(doc);
            return _figureLeader;
        }

        public override void PostAddItemAction(vdDocument doc, vdFigure figure)
        {
            var leader = figure as vdLeader;

            // Removes the text found earlier from the active layout's entities, then adds the
            // leader's text. When these are the same object, the text is simply re-added to the
            // entity list.
            if (leader.LeaderMText != null)
            {
                doc.ActiveLayOut.Entities.RemoveItem(_mText);
                doc.ActiveLayOut.Entities.AddItem(leader.LeaderMText);
            }
        }

        public override void ChangeFigure(vdDocument doc)
        {
            if (string.IsNullOrEmpty(LeaderToCAD.Handle))
            {
                throw new InvalidOperationException("Valid Handle missing");
            }

            var figure = doc.FindFromHandle(new vdHandle(LeaderToCAD.Handle), typeof(vdFigure));

            _figureLeader = figure as vdLeader;

            if (_figureLeader != null)
            {
                _figureLeader.SetUnRegisterDocument(doc);

                CopyBaseDataToFigure(LeaderToCAD, _figureLeader, doc);
                CopySpecificDataToFigure(doc);

                _figureLeader.Update();
            }
            else
            {
                throw new InvalidOperationException("Invalid cast to vdLeader");
            }
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            LeaderToCAD.InitScaleData();
            // The scale data is multiplied by ScaleFactor before the vertices are built from it.
            // The arrow size is copied from LeaderScaleData as it stands.
            LeaderToCAD.MultiplyScaleData(ScaleFactor);

            var verArray = new Vertexes();
            foreach (var point in LeaderToCAD._scaleData._pointArray)
            {
                verArray.Add(point.AsVdrawPoint());
            }

            _figureLeader.VertexList = verArray;

            // A blank or whitespace handle leaves the leader without text. A handle that finds
            // nothing, or finds something other than a vdMText, throws an exception that names the
            // leader's handle.
            if (!string.IsNullOrWhiteSpace(LeaderToCAD.MultiTextHandle))
            {
                _mText = doc.FindFromHandle(
                    new vdHandle(LeaderToCAD.MultiTextHandle),
                    typeof(vdMText)) as vdMText;

                if (_mText == null)
                {
                    throw new InvalidOperationException(
                        $"Invalid vdMText Handle in CadLeader {LeaderToCAD.Handle}");
                }

                _figureLeader.LeaderMText = _mText;
                _figureLeader.Update();
                _figureLeader.Invalidate();
            }

            _figureLeader.ArrowSize = LeaderToCAD.LeaderScaleData.LeaderArrowSize;
            // The line colour is always reset to ByLayer after the base data has been copied.
            _figureLeader.LineColor = new vdColor(vdColor.ColorType.ByLayer);
        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            CopyBaseDataToCadObject(_figureLeader, LeaderFromCAD);

            // The point array is sized to the vertex count so the loop below can fill it by index.
            LeaderFromCAD._scaleData._numberOfPoints = _figureLeader.VertexList.Count;
            LeaderFromCAD._scaleData._pointArray = new Teigha.Geometry.Point3d[LeaderFromCAD._scaleData._numberOfPoints];

            LeaderFromCAD.LeaderScaleData.LeaderArrowSize = _figureLeader.ArrowSize;

            if (_figureLeader.LeaderMText != null)
            {
                LeaderFromCAD.MultiTextHandle = _figureLeader.LeaderMText.Handle.ToStringValue();
            }
            else if (
                LeaderFromCAD.LayerID != null &&
                LeaderFromCAD.LayerID.StartsWith("DEND_"))
            {
                var messageLogService = ServiceLocator.Resolve<IMessageCollection>();
                Task.Run(
                    () =>
                        messageLogService.Add(new InvalidCadObjectException("Ungültige Beschriftungsfahne", LeaderFromCAD), "MSG_CadApi-UngueltigeBeschriftungsfahne"));
            }

            var i = 0;
            foreach (var vertex in _figureLeader.VertexList)
            {
                LeaderFromCAD._scaleData._pointArray[i++] = vertex.VertexPoint.AsTeighaPoint();
            }

            // The vertices arrive in scaled units and are divided by ScaleFactor before they are
            // assigned to the leader.
            LeaderFromCAD.DivideScaleData(ScaleFactor);
            LeaderFromCAD.AssignScaleData();
        }

        public override CadGraphicObject CreateGraphicObject(
            CadDocument doc,
            vdFigure figure,
            bool doNotUseScaleFactor)
        {
            _figureLeader = figure as vdLeader;
            LeaderFromCAD = new CadLeader { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };

            CopyDataToCadObject(doc);

            return LeaderFromCAD;
        }
    }
}
