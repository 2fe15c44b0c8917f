using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    /// <summary>
    /// Bevels a T-piece: the branch (second pick) that meets the through pipe (first pick) is cut back by its layer's bevel length
    /// and joined to the through pipe by a bevel line that meets it the same length from the junction, on the side of the through
    /// pipe the user clicked; the through pipe is split there, so the branch stays connected.
    /// </summary>
    public class BevelTPieceFunction : BevelAngleFunction
    {
        public BevelTPieceFunction(ICadEditor cadEditor, GewerkId activeGewerkId) : base(cadEditor, activeGewerkId)
        {
            FirstSelectionPromptText = "Durchgehendes Rohr auswählen (Seite der Fase)";
            SecondSelectionPromptText = "Abzweigendes Rohr?";
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            if (!GetUserInput())
            {
                return DrawingFunctionReturnValue.Error;
            }

            var fasenAbstand = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(Rohr2.LayerID)?.FaseLength ?? 0;
            var intersections = new Teigha.Geometry.Line3d(Rohr1.StartPoint, Rohr1.EndPoint).IntersectWith(new Teigha.Geometry.Line3d(Rohr2.StartPoint, Rohr2.EndPoint));
            var tolerance = new Tolerance(0.001, 0.001);
            // The branch may end short of the through pipe (it is drawn up to it), the through pipe must pass the junction.
            if (fasenAbstand <= 0 || intersections == null || intersections.Length < 1 || !Rohr1.LineSegment3d.IsOn(intersections[0], tolerance))
            {
                new MessageBox().Show("Fasen nicht möglich", "Hinweis");
                return DrawingFunctionReturnValue.Error;
            }

            var durchgang = new FaseLineInfo(Rohr1.LineSegment3d, intersections[0], ClickPointRohr1, fasenAbstand, tolerance, Drawing);
            var abzweig = new FaseLineInfo(Rohr2.LineSegment3d, intersections[0], ClickPointRohr2, fasenAbstand, tolerance, Drawing);
            // Each pipe must reach past the bevel on its clicked side.
            if (intersections[0].DistanceTo(durchgang.VerkürzungsEndpunkt) <= fasenAbstand || intersections[0].DistanceTo(abzweig.VerkürzungsEndpunkt) <= fasenAbstand)
            {
                new MessageBox().Show("Fasen nicht möglich", "Hinweis");
                return DrawingFunctionReturnValue.Error;
            }

            // The through pipe keeps its far side up to the bevel point; its clicked side beyond it becomes a pipe of its own.
            var startSeite = Rohr1.StartPoint.IsEqualTo(durchgang.VerkürzungsEndpunkt, tolerance);
            var restRohr = startSeite
                ? new CadLine(durchgang.VerkürzungsEndpunkt, durchgang.VerkürzungsStartpunkt)
                : new CadLine(durchgang.VerkürzungsStartpunkt, durchgang.VerkürzungsEndpunkt);
            restRohr.LayerID = Rohr1.LayerID;
            restRohr.Format = Rohr1.Format;
            if (startSeite)
            {
                Rohr1.StartPoint = durchgang.VerkürzungsStartpunkt;
            }
            else
            {
                Rohr1.EndPoint = durchgang.VerkürzungsStartpunkt;
            }

            if (Rohr2.StartPoint.IsEqualTo(abzweig.VerkürzungsEndpunkt, tolerance))
            {
                Rohr2.EndPoint = abzweig.VerkürzungsStartpunkt;
            }
            else
            {
                Rohr2.StartPoint = abzweig.VerkürzungsStartpunkt;
            }

            Drawing.CadObjects.Update(Rohr1, true);
            Drawing.CadObjects.Update(Rohr2, true);
            Drawing.CadObjects.Add(restRohr, true);
            Drawing.CadObjects.Add(new CadLine(abzweig.VerkürzungsStartpunkt, durchgang.VerkürzungsStartpunkt) { LayerID = Rohr2.LayerID, Format = Rohr2.Format }, true);
            return DrawingFunctionReturnValue.Success;
        }
    }
}
