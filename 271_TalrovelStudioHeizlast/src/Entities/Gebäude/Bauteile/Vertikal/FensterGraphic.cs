/*
 * Creates a window or door symbol from two picked points. The points become an eight-point
 * polyline across a wall, which is added to the drawing, registered as a DHCI component and, for
 * deduction areas, snapped onto the sides of the surrounding wall. Create drives the order:
 * SetPointsFromDrawing builds the points, the CAD object is added, the DHCI object is registered
 * and fetched back by handle, SetPosition adjusts the points, and Init settles the width.
 * _InitializationPoints is shared by all these steps, and SetInitializationPoint does not refresh
 * the polyline, so ActualizeCadObject must follow it.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.Heizlast;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.Heizlast.Entities;
using Talrovel.Studio.Heizlast.Configuration;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Logic.Bauteile;
using System;
using Talrovel.Studio.Heizlast.Services.Erfassung;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Contracts;
using System.Linq;
using System.Windows.Input;
using Teigha.Geometry;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    public class FensterGraphic<TEntity> : CadSymbol<TEntity>
        where TEntity : FensterEntity, new()
    {
        #region private felder

        /// <summary>
        /// Minimum distance between the two picked points, in drawing units; the error message
        /// equates it to 5 cm.
        /// </summary>
        private const double Mindestabgreifmass = 0.05;
        private ICadEditor _cadEditor;
        private Point3d[] _InitializationPoints;

        #endregion

        #region Konstruktoren

        public FensterGraphic(ICadEditor cadEditor)
        {
            _cadEditor = cadEditor;
        }

        #endregion

        #region interne Methoden

        public static void Create(ICadEditor cadEditor, Point3d[] grippedPoints, AbgreifOptionenViewModel abgreifViewModel)



        {

            // The active trade must be a HeizlastGewerkViewModelAlt, because the as-cast gives
            // null for any other kind.
            HeizlastGewerkViewModelAlt gewerk =
       ServiceLocator.Resolve<IHaustechnikContext>().AktivesGewerkViewModelAlt as HeizlastGewerkViewModelAlt;

            var graphic = new FensterGraphic<TEntity>(cadEditor);

            // Also sets z to 0 in the caller's grippedPoints array in place, so SetPosition later
            // receives the flattened points.
            graphic.SetPointsFromDrawing(abgreifViewModel, grippedPoints);

            var entity = graphic.DataEntity;

            entity.Abzugsfläche = abgreifViewModel.Abzugsflaeche;
            entity.Type = abgreifViewModel.UValueType.Value;

            graphic.CadObject.LayerID = graphic.DataEntity.GetDefaultLayer();

            using (new IgnoreHeizlastDocumentChanges())
            {
                cadEditor.Drawing.CadObjects.Add(graphic.CadObject, true);
            }

            var dhciFenster = entity.CreateDhciObj(gewerk.HeizlastProvider.Plan, abgreifViewModel.UValueKurzBezeichnung);
            gewerk.HeizlastProvider.Erfassung.RegisterBtl(dhciFenster);

            // Fetched again by CAD handle, so the following steps work on the component the
            // provider holds for this graphic.
            dhciFenster = gewerk.HeizlastProvider.GetDhciBauteil(graphic.CadObject.Handle) as IDHCIObjBtl;
            try
            {
                using (var drawnBuilding = new Talrovel.Core.EntityModel.Pipework.GebaeudeModel.DrawnBuilding(cadEditor.Drawing))
                {
                    // The floor is looked up from the component's floor number. SetPosition
                    // returns without changes when this yields null.
                    var etagendaten = drawnBuilding.GetEtagenDaten(dhciFenster.EtNr);
                    if (abgreifViewModel.Abzugsflaeche)
                    {
                        graphic.SetPosition(gewerk.HeizlastProvider, grippedPoints, etagendaten);
                    }
                }

                graphic.Init(gewerk.HeizlastProvider, dhciFenster);

                entity.Save(graphic.CadObject);
                cadEditor.Drawing.CadObjects.Update(graphic.CadObject, true);
                cadEditor.RequestRedraw();
            }
            catch (InvalidOperationException)
            {
                throw new InvalidUserOperationException("Das Bauteil konnte keiner Etage zugeordnet werden!");
            }
        }

        /// <summary>
        /// Takes the width from the first U-value entry of the entity's type that has the same
        /// short name and a positive width. Without such an entry it uses the distance between
        /// points 1 and 2; for example, (0,0) and (1.2,0) give 1.2. Registration is repeated after
        /// editing.
        /// </summary>
        private void Init(HeizlastProvider heizlastProvider, IDHCIObjBtl dhciFenster)
        {
            var possibleUService = heizlastProvider.GetDhciObjUValues(this.DataEntity.Type)
                .Where(uVal => uVal.KBez == dhciFenster.KBez && uVal.Breite > 0)
                .FirstOrDefault();

            if (possibleUService == null)
            {
                dhciFenster.BrBreite = (_InitializationPoints[2] - _InitializationPoints[1]).Length;
            }
            else
            {
                dhciFenster.BrBreite = possibleUService.Breite;
            }

            // The property dialog opens when the configuration flag is set or Shift is held at
            // this moment; EditNewBauteil receives the inverted flag.
            var showDialog = DHCIConfigurationSection.Default.ShowSymbolPropertyDialogAutomaticly || (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
            heizlastProvider.Plan.EditNewBauteil(dhciFenster as IDHCIObjBtlBase, !showDialog, true);

            // Read back after editing, so a width changed in the dialog reaches the entity.
            DataEntity.SetBreite(dhciFenster.BrBreite);

            heizlastProvider.Erfassung.RegisterBtl(dhciFenster);
        }

        private void SetPosition(HeizlastProvider heizlastProvider, Point3d[] drawingPoints, Talrovel.Core.EntityModel.Pipework.Entities.Building.EtagenEntity etagenDaten)
        {
            // Midpoint of the two picked points: (0,0) and (1,0) give (0.5,0). It is used with the
            // floor reference point to find the surrounding wall.
            Point3d point = (drawingPoints[0] + drawingPoints[1].GetAsVector()) / 2;
            Point2d point2s = new Point2d(point.X, point.Y);
            if (etagenDaten == null)
            {
                return;
            }

            Point3d p2 = etagenDaten.GetReferencePoint();
            var point2 = new Point2d(p2.X, p2.Y);

            var umgebendeWaende = heizlastProvider.GetUmgebendeWaende(this.CadObject.Handle, etagenDaten, point2s, point2);

            if (umgebendeWaende.Count == 0)
                throw new InvalidUserOperationException("Es konnte keine umgebende Wand bestimmt werden! Bitte setzen sie das Fenster auf eine Wand.");

            // Only the first wall found is used.
            var _wand = umgebendeWaende[0];

            var _seite = _wand.HauptSeite;
            var querVektor = _seite.GetQuerVector();

            // This vector also sets the direction of the lines intersected below. A length under
            // 0.01 is rejected with a request for at least 1 cm of wall thickness.
            if (querVektor.Length < 0.01)
                throw new InvalidUserOperationException("Fenster kann nicht erstellt werden. Bitte die Wandstärke der umgebenden Wand auf mindestens 1 cm ändern.");

            //Berechnet die Schnittpunkte der Seitenlinien der umgebenden Wand mit den Kanten des Fensters/Türe

            for (int i = 0; i < 4; i++)
            {
                // Steps 0 and 1 intersect the main side and steps 2 and 3 the secondary side. Each
                // line runs through picked point _DrawingPointMapper[i] along the cross vector,
                // and the result goes to index _Mapper[i]: p0 to 1, p1 to 2, p1 to 6, p0 to 5.
                if (i == 2)
                {
                    _seite = _wand.SekundärSeite;
                }
                var seitenLinie = _seite.Line;
                var fensterLinie = new Line2d(new Point2d(drawingPoints[_DrawingPointMapper[i]].X, drawingPoints[_DrawingPointMapper[i]].Y), querVektor);

                var schnittpunkt = seitenLinie.GetLine().IntersectWith(fensterLinie);
                // Only the first intersection point is taken, with z set to 0.
                SetInitializationPoint(new Point3d(schnittpunkt[0].X, schnittpunkt[0].Y, 0), _Mapper[i]);
            }
            // Indices 0 and 4 become the midpoint of 1 and 5, and indices 3 and 7 the midpoint of
            // 2 and 6. This keeps the mid-wall layout built by SetPointsFromDrawing.
            SetInitializationPoint((InitializationPoints[1] + InitializationPoints[5].GetAsVector()) / 2, 0);
            SetInitializationPoint((InitializationPoints[1] + InitializationPoints[5].GetAsVector()) / 2, 4);
            SetInitializationPoint((InitializationPoints[2] + InitializationPoints[6].GetAsVector()) / 2, 3);
            SetInitializationPoint((InitializationPoints[2] + InitializationPoints[6].GetAsVector()) / 2, 7);
            // Needed because SetInitializationPoint only writes into the array.
            ActualizeCadObject();
        }

        private void SetPointsFromDrawing(AbgreifOptionenViewModel abgreifViewModel, Point3d[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new Point3d(points[i].X, points[i].Y, 0);
            }
            // Direction of the front edge; picks closer together than Mindestabgreifmass are
            // rejected.
            Vector3d abgreifRichtung = points[0].GetVectorTo(points[1]);
            if (abgreifRichtung.Length < Mindestabgreifmass)
            {
                throw new InvalidUserOperationException("Die Fensterbreite muss mindestens 5 cm betragen! Bitte Fenster neu abgreifen.");
            }
            Vector3d querVektor = WandEntity.CreateQuerVector(new Vector2d(abgreifRichtung.X, abgreifRichtung.Y), abgreifViewModel.WandstaerkeCm, abgreifViewModel.MitUhrzeigersinn);
            // The points run mid, p0, p1, mid, mid, p0+q, p1+q, mid. For p0=(0,0), p1=(1,0) and
            // q=(0,0.3) they are (0,0.15), (0,0), (1,0), (1,0.15), (0,0.15), (0,0.3), (1,0.3),
            // (1,0.15).
            InitializationPoints = new[] { points[0] + querVektor / 2.0, points[0], points[1], points[1] + querVektor / 2.0, points[0] + querVektor / 2.0, points[0] + querVektor, points[1] + querVektor, points[1] + querVektor / 2.0 };
        }

        #endregion

        #region öffentliche Eigenschaften

        public Point3d[] InitializationPoints
        {
            get { return _InitializationPoints; }
            set
            {
                _InitializationPoints = value;
                ActualizeCadObject();
            }
        }

        #endregion

        #region öffentliche methoden

        /// <summary>
        /// Writes into the existing array without updating the polyline, so call ActualizeCadObject
        /// afterwards. Arrays from SetPointsFromDrawing take indices 0 to 7.
        /// </summary>
        public void SetInitializationPoint(Point3d point, int index)
        {
            _InitializationPoints[index] = point;
        }

        #endregion

        #region öffentliche methoden

        /// <summary>
        /// Copies the current points into the polyline and does nothing while no CAD object exists.
        /// </summary>
        public void ActualizeCadObject()
        {
            if (CadObject == null)
                return;

            ((CadPolyLine)CadObject).SetPoints(_InitializationPoints);
        }

        #endregion

        #region interne Methoden

        /// <summary>
        /// The polyline is built from the current points, so they should be set before the CAD
        /// object is first needed.
        /// </summary>
        protected override CadGraphicObject CreateCadObject()
        {
            return new CadPolyLine(InitializationPoints);
        }

        #endregion

        #region

        /// <summary>
        /// Target indices for the four intersections in SetPosition; _DrawingPointMapper gives the
        /// picked point each one starts from.
        /// </summary>
        public static int[] _Mapper = new[] { 1, 2, 6, 5 };
        private static int[] _DrawingPointMapper = new[] { 0, 1, 1, 0 };
        #endregion
    }
}
