/*
 * Creates a door from two points picked in the drawing. Create builds a provisional seven-point
 * outline from the picks, adds its polyline to the document and registers a plan object for it.
 * When Abzugsflaeche is set, SetPosition then moves the outline onto the faces of the surrounding
 * wall, and Init settles the width and passes the object to the plan editor. The outline lives in
 * the _points array: SetInitializationPoint changes only that array, while the
 * InitializationPoints setter and ActualizeCadObject push it to the polyline.
 */
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    using Configuration;
    using Talrovel.Common.Exceptions;
    using Talrovel.Core.CadApi;
    using Talrovel.Core.CadApi.GraphicPrimitives;    
    using Talrovel.Core.EntityModel.Enities;
    using Talrovel.Core.EntityModel.Pipework.Entities.Building;
    using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
    using Talrovel.Interface.DHCI;
    using Talrovel.Studio.Engine.Resolver;
    using Talrovel.Studio.Heizlast.Contracts;
    using Talrovel.Studio.Heizlast.Dhci;
    using Talrovel.Studio.Heizlast.Services.Erfassung;
    using Talrovel.Studio.Heizlast.ViewModels;
    using System;
    using System.Linq;
    using System.Windows.Input;
    using Teigha.Geometry;
    using Point2d = Teigha.Geometry.Point2d;

    public class TuerGraphic<TEntity> : CadSymbol<TEntity>
        where TEntity : TuerEntity, new()
    {
        /// <summary>
        /// The shortest distance allowed between the two picks; the error text gives it as 5 cm.
        /// </summary>
        private const double Mindestabgreifmass = 0.05;
        private readonly IDrawing _cadDocument;
        private Point3d[] _points;
        /// <summary>
        /// Tells which pick is projected for each of outline points 0 to 3: picks 0 and 1 onto the
        /// main face, then picks 1 and 0 onto the opposite face, so the corners run around the
        /// rectangle.
        /// </summary>
        private static int[] _drawingPointMapper = new[] { 0, 1, 1, 0 };

        public TuerGraphic(IDrawing drawing)
        {
            this._cadDocument = drawing;
        }

        public static void Create(IDrawing cadDocument, Point3d[] grippedPoints, AbgreifOptionenViewModel abgreifViewModel)
        {
            using (new IgnoreHeizlastDocumentChanges())
            {
                HeizlastGewerkViewModelAlt model = ServiceLocator.Resolve<IHaustechnikContext>().AktivesGewerkViewModelAlt as HeizlastGewerkViewModelAlt;
                TuerGraphic<TEntity> türGraphic = new TuerGraphic<TEntity>(cadDocument);
                // Sets the outline that CreateCadObject turns into the polyline, and throws when
                // the picks are closer together than Mindestabgreifmass.
                türGraphic.SetPointsFromDrawing(grippedPoints);

                TEntity entity = türGraphic.DataEntity;
                entity.Abzugsfläche = abgreifViewModel.Abzugsflaeche;
                entity.Type = abgreifViewModel.UValueType.Value;
                entity.Drawing = cadDocument;
                türGraphic.CadObject.LayerID = entity.GetDefaultLayer();
                cadDocument.CadObjects.Add(türGraphic.CadObject, true);

                // The plan object is registered and then fetched again by the polyline handle; the
                // later steps work on the fetched instance.
                var dhciTür = entity.CreateDhciObj(model.HeizlastProvider.Plan, abgreifViewModel.UValueKurzBezeichnung);
                model.HeizlastProvider.Erfassung.RegisterBtl(dhciTür);
                dhciTür = model.HeizlastProvider.GetDhciBauteil(türGraphic.CadObject.Handle) as IDHCIObjBtl;
                using (var building = new DrawnBuilding(cadDocument))
                {
                    try
                    {
                        var etagenDaten = building.GetEtagenDaten(dhciTür.EtNr);
                        // The outline is fitted to the wall only when Abzugsflaeche is set;
                        // otherwise the provisional outline from the picks is kept.
                        if (abgreifViewModel.Abzugsflaeche)
                        {
                            türGraphic.SetPosition(model.HeizlastProvider, grippedPoints, etagenDaten);
                        }
                        
                        türGraphic.Init(model.HeizlastProvider, dhciTür);
                        entity.UpdateDrawing(true, false);
                    }
                    catch (InvalidOperationException)
                    {
                        throw new InvalidUserOperationException("Das Bauteil konnte keiner Etage zugeordnet werden!", false);
                    }
                }
            }
        }

        private void SetPosition(HeizlastProvider heizlastProvider, Point3d[] drawingPoints, EtagenEntity etagenDaten)
        {
            var center = (drawingPoints[0] + drawingPoints[1].GetAsVector()) / 2;
            var centerPoint = new Point2d(center.X, center.Y);

            if (etagenDaten == null)
            {
                return;
            }

            var refPoint = etagenDaten.GetReferencePoint();
            var refPoint2d = new Point2d(refPoint.X, refPoint.Y);

            var wände = heizlastProvider.GetUmgebendeWaende(this.CadObject.Handle, etagenDaten, centerPoint, refPoint2d);
            if (wände.Count == 0)
            {
                throw new InvalidUserOperationException("Es konnte keine umgebende Wand bestimmt werden!", false);
            }

            // Only the first wall returned is used, starting from its main face.
            var bestWall = wände[0];
            var seite = bestWall.HauptSeite;
            
            var querVector = seite.GetQuerVector();

            for (int i = 0; i < 4; i++)
            {
                if (i == 2)
                {
                    seite = seite.GegenüberliegendeSeite;
                }

                // A line through the mapped pick along the wall's cross vector; where it meets the
                // current face gives the corner.
                using (var line = new Line2d(new Point2d(drawingPoints[_drawingPointMapper[i]].X, drawingPoints[_drawingPointMapper[i]].Y), querVector))
                {
                    var point = seite.Line.GetLine().IntersectWith(line)[0];
                    this.SetInitializationPoint(new Point3d(point.X, point.Y, 0.0), i);
                }
            }

            // Points 0 and 3 both come from the first pick, on opposite faces. If point 0 is
            // farther from that pick than point 3, the faces swap roles, so points 0 and 1 lie on
            // the face nearer the first pick. Example: a pick 0.02 from the main face and 0.28
            // from the other keeps the order.
            if ((this.InitializationPoints[0] - drawingPoints[0]).Length > (this.InitializationPoints[3] - drawingPoints[0]).Length)
            {
                var point = InitializationPoints[3];
                SetInitializationPoint(this.InitializationPoints[0], 3);
                SetInitializationPoint(point, 0);
                point = InitializationPoints[2];
                SetInitializationPoint(this.InitializationPoints[1], 2);
                SetInitializationPoint(point, 1);
            }
           
            var vectorFirstPoint = this.InitializationPoints[2] - InitializationPoints[1];
            var dirvectorFirstPoint2d = new Vector2d(vectorFirstPoint.X, vectorFirstPoint.Y);
            // Points 1 and 2 lie across the wall, so this length is the wall thickness, and a door
            // is refused below 0.01.
            if(dirvectorFirstPoint2d.Length < 0.01)
            {
                throw new InvalidUserOperationException("Tür kann nicht erstellt werden. Bitte die Wandstärke der umgebenden Wand auf mindestens 1 cm ändern.", false);
            }            
            // The leaf takes the picked width and points from face 2 toward face 1, away from the
            // wall on point 0's side. Example: corners (0,0), (0.9,0), (0.9,0.3), (0,0.3) give the
            // leaf tip (0,-0.9).
            var looklen = (drawingPoints[1] - drawingPoints[0]).Length;
            var looklenVect2d = (dirvectorFirstPoint2d.GetNormal().Negate() * looklen);
            var lookVect = new Vector3d(looklenVect2d.X, looklenVect2d.Y, 0.0);
            SetInitializationPoint(this.InitializationPoints[0], 4);
            SetInitializationPoint(this.InitializationPoints[0] + lookVect, 5);
            SetInitializationPoint(this.InitializationPoints[1], 6);

            // This push is needed because the SetInitializationPoint calls above changed only the
            // array.
            this.ActualizeCadObject();
        }

        private void SetPointsFromDrawing(Point3d[] points)
        {
            var diff = points[0].GetVectorTo(points[1]);

            if (diff.Length < Mindestabgreifmass)
            {
                throw new InvalidUserOperationException("Die Türbreite muss mindestens 5 cm betragen! Bitte Tür neu abgreifen.", false);
            }
            
            // The span is flattened before querVec is made, so the Z difference between the picks
            // does not enter it. The outline keeps the final order: 0, 1, 1+querVec, 0+querVec,
            // then point 0, the leaf tip on the far side of point 0, and point 1.
            Vector3d langSeite = new Vector3d(diff.X, diff.Y, 0.0);
            Vector3d querVec = WandEntity.CreateQuerVector(new Vector2d(langSeite.X, langSeite.Y), 0.2, true);

            this.InitializationPoints = new Point3d[]
            {
                points[0],
                points[1],
                points[1] + querVec,
                points[0] + querVec,
                points[0],
                points[0] - querVec,
                points[1]
            };
        }

        public Point3d[] InitializationPoints
        {
            get { return this._points; }
            set
            {
                this._points = value;
                this.ActualizeCadObject();
            }
        }

        public void SetInitializationPoint(Point3d point, int index)
        {
            this._points[index] = point;
        }

        public void ActualizeCadObject()
        {
            if (this.CadObject == null)
            {
                return;
            }

            ((CadPolyLine)this.CadObject).SetPoints(this._points);
        }

        /// <summary>
        /// Builds the polyline from the current outline, so InitializationPoints must be set before
        /// this runs.
        /// </summary>
        protected override CadGraphicObject CreateCadObject()
        {
            return new CadPolyLine(this.InitializationPoints);
        }

        private void Init(HeizlastProvider heizlastProvider, IDHCIObjBtl dhciTür)
        {
            // Looks for the catalogue entry of this part type whose short name matches the plan
            // object and whose width is positive. Without one, the width is the distance from
            // point 0 to point 1.
            var uValueDimensions = heizlastProvider.GetDhciObjUValues(this.DataEntity.Type)
                                    .Where(uVal => uVal.KBez == dhciTür.KBez && uVal.Breite > 0.0).FirstOrDefault();
           
            if (uValueDimensions == null)
            {
                dhciTür.BrBreite = (this._points[1] - this._points[0]).Length;
            }
            else
            {
                dhciTür.BrBreite = uValueDimensions.Breite;
            }

            // The property dialog is wanted when the configuration asks for it or Shift is held at
            // this moment; EditNewBauteil receives the opposite flag.
            var openPropDialog =
                DHCIConfigurationSection.Default.ShowSymbolPropertyDialogAutomaticly ||
                (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
            heizlastProvider.Plan.EditNewBauteil(dhciTür as IDHCIObjBtlBase, !openPropDialog, true);
            // BrBreite is read back after editing, so the outline follows the value the plan
            // object holds at that point, and the object is then registered again.
            this.DataEntity.SetBreite(dhciTür.BrBreite);
            heizlastProvider.Erfassung.RegisterBtl(dhciTür);
        }
    }
}
