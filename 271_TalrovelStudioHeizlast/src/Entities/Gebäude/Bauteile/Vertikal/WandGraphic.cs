/*
 * CAD symbol for a wall. From two picked points it builds a four-corner rectangle of the chosen
 * thickness and side, adds the polyline to the drawing, and creates and registers the matching
 * DHCI component. Unless the wall is a deduction area, it connects the wall's ends to components
 * touching its start and end sides and updates those neighbours' DHCI coordinates. Finally it
 * passes the wall to ErfasseWand. InitializationPoints carries the rectangle into CreateCadObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.Services.Erfassung;
using Talrovel.Studio.Heizlast.ViewModels;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    public class WandGraphic<TEntity> : CadSymbol<TEntity>
        where TEntity : WandEntity, new()
    {
        /// <summary>
        /// Minimum picked length in drawing units; the error message below equates 0.05 with 5 cm.
        /// </summary>
        public const double Mindestabgreifmass = 0.05;

        public ICadEditor CadEditor { get; }

        public WandGraphic(ICadEditor cadEditor)
        {
            this.CadEditor = cadEditor;
            this.DataEntity.Drawing = cadEditor.Drawing;
        }

        public static WandGraphic<TEntity> Create(
            ICadEditor cadEditor, 
            Teigha.Geometry.Point3d[] grippedPoints, 
            AbgreifOptionenViewModel abgreifOptionenViewModel)
        {
            // Requires the active trade view model to be a HeizlastGewerkViewModelAlt; otherwise
            // the cast yields null.
            var heizlastGewerk =
                (ServiceLocator.Resolve<IHaustechnikContext>().AktivesGewerkViewModelAlt as HeizlastGewerkViewModelAlt);

            WandGraphic<TEntity> symbol = new WandGraphic<TEntity>(cadEditor);

            var bauteil = symbol.DataEntity;

            bauteil.Abzugsfläche = abgreifOptionenViewModel.Abzugsflaeche;
            bauteil.Type = abgreifOptionenViewModel.UValueType.Value;
            
            // Must run before symbol.CadObject is read, because CreateCadObject builds the
            // polyline from InitializationPoints. It also sets the Z values of grippedPoints to 0.
            symbol.SetInitializationPointsFromGrippedPoints(heizlastGewerk, grippedPoints, abgreifOptionenViewModel.WandstaerkeCm, abgreifOptionenViewModel.MitUhrzeigersinn);

            symbol.CadObject.LayerID = bauteil.GetDefaultLayer();       

            //Es werden alle GebäudeEntities vom Zeichnungsobjekt gelöscht und durch Rückleseoperationen
            //neu hergestellt. Damit diese Operation nicht ausgelöst wird, wird die Eventbehandlung nachfolgend ignoriert
            using (new IgnoreHeizlastDocumentChanges())
            {
                cadEditor.Drawing.CadObjects.Add(symbol.CadObject);
            }

            //Zugehöriges DHCI-Bauteil erstellen
            var phpBauteil = bauteil.CreateDhciBtl(heizlastGewerk.HeizlastProvider.Plan, abgreifOptionenViewModel.UValueKurzBezeichnung);

            //Bauteil registrieren
            heizlastGewerk.HeizlastProvider.Erfassung.RegisterBtl(phpBauteil);

            // Looks up the registered DHCI object again by the CAD handle. Coordinates are written
            // to this instance, and it is registered again below.
            phpBauteil = heizlastGewerk.HeizlastProvider.GetDhciBauteil(symbol.CadObject.Handle) as IDHCIObjBtl;

            WandEntity startBauteil = null;
            WandEntity endBauteil = null;

            using (DrawnBuilding building = new DrawnBuilding(cadEditor.Drawing))
            {
                try
                {
                    // An InvalidOperationException from the floor lookup or the connection steps
                    // becomes a message asking the user to place the wall inside a floor frame.
                    var etage = building.GetEtagenDaten(phpBauteil.EtNr);

                    if (!bauteil.Abzugsfläche)
                    {
                        var startSeiteConnectedBauteile = bauteil.GetConnectedBauteile(
                            heizlastGewerk.HeizlastProvider,
                            etage, 
                            etage.ReferencePoint, 
                            bauteil.StartSeite);

                        var endSeiteConnectedBauteile = bauteil.GetConnectedBauteile(
                            heizlastGewerk.HeizlastProvider,
                            etage, 
                            etage.ReferencePoint, 
                            bauteil.EndSeite);

                        // Connects only if no handle appears on both sides. If one component
                        // touches both ends, neither end is connected, and startBauteil and
                        // endBauteil stay null.
                        if (!startSeiteConnectedBauteile.Any(startSeiteBauteil =>
                            endSeiteConnectedBauteile.Any(
                                endSeiteBauteil => startSeiteBauteil.Handle == endSeiteBauteil.Handle)))
                        {
                            //Für den Start-Punkt der Wand wird ein Anschluss abgegriffen
                            bauteil.ConnectDrawingPoint(startSeiteConnectedBauteile, grippedPoints[0], out startBauteil);

                            //Für den End-Punkt der Wand wird ein Anschluss abgegriffen
                            bauteil.ConnectDrawingPoint(endSeiteConnectedBauteile, grippedPoints[1], out endBauteil);
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                    throw new InvalidUserOperationException(
                        "Bitte platzieren Sie das Bauteil innerhalb eines Etagenrahmens. (Einen Etagenrahmen können Sie mit dem Befehl 'CreateLevel' einfügen.)",
                        false)
                    {
                        Title = "Wand Einfügen",
                    };
                }
            }
            
            // A neighbour changed by ConnectDrawingPoint gets its new corners copied to its DHCI
            // object and is registered again.
            if (startBauteil != null)
            {
                var startBauteilEntity = (IDHCIObjBtl)heizlastGewerk.HeizlastProvider.GetDhciBauteil(startBauteil.Handle);
                SetCoords(startBauteilEntity, startBauteil.Points);
                heizlastGewerk.HeizlastProvider.Erfassung.RegisterBtl(startBauteilEntity);
            }

            if (endBauteil != null)
            {
                var endBauteilEntity = (IDHCIObjBtl)heizlastGewerk.HeizlastProvider.GetDhciBauteil(endBauteil.Handle);
                SetCoords(endBauteilEntity, endBauteil.Points);
                heizlastGewerk.HeizlastProvider.Erfassung.RegisterBtl(endBauteilEntity);
            }

            // Own coordinates are written after the neighbours' and registered before ErfasseWand
            // runs.
            SetCoords(phpBauteil, bauteil.Points);

            heizlastGewerk.HeizlastProvider.Erfassung.RegisterBtl(phpBauteil);

            if (!heizlastGewerk.HeizlastProvider.Erfassung.ErfasseWand(bauteil))
            {
                // A redraw is requested before throwing, so the drawing shows the state reached so
                // far.
                cadEditor.RequestRedraw();
                throw new InvalidUserOperationException(
                    "Das Bauteil konnte nicht erfasst werden! Bitte Meldungsfenster beachten.",
                    false);
            }

            cadEditor.RequestRedraw();

            return symbol;

            void SetCoords(IDHCIObjBtl dhciObjBtl, Teigha.Geometry.Point3d[] points)
            {
                // Writes only corners 0 to 3, so points must have at least four elements; walls
                // built here have exactly four.
                for (int k = 0; k < 4; k++)
                {
                    dhciObjBtl.SetCoordX(k, points[k].X);
                    dhciObjBtl.SetCoordY(k, points[k].Y);
                    dhciObjBtl.SetCoordZ(k, points[k].Z);
                }
            }
        }

        private void SetInitializationPointsFromGrippedPoints(HeizlastGewerkViewModelAlt heizlastGewerk, Teigha.Geometry.Point3d[] points,
            double wandstärke, bool mitUhrzeigersinn)
        {
            // Sets Z to 0 in the caller's array, so Create's grippedPoints are also flattened.
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new Teigha.Geometry.Point3d(points[i].X, points[i].Y, 0);
            }
            
            var vec1 = points[0].GetVectorTo(points[1]);
            if (vec1.Length < Mindestabgreifmass)
            {
                throw new InvalidUserOperationException(
                    "Die abgegriffene Länge muss mindestens 5 cm betragen! Bitte Wand neu abgreifen.",
                    false);
            }

            // Perpendicular offset from CreateQuerVector, built from the picked direction, the
            // thickness and mitUhrzeigersinn.
            var normalVec =
                WandEntity.CreateQuerVector(new Teigha.Geometry.Vector2d(vec1.X, vec1.Y), wandstärke, mitUhrzeigersinn);

            // Corners run start, end, end + offset, start + offset. For example, picks (0,0) and
            // (4,0) with an offset of (0,0.3) give (0,0), (4,0), (4,0.3), (0,0.3).
            InitializationPoints = new Teigha.Geometry.Point3d[]
            {
                points[0],
                points[1],
                points[1] + normalVec,
                points[0] + normalVec,        
            };
        }
        
        public WandGraphic<TEntity> Clone()
        {
            // Copies the corners into a new four-element array, so the clone does not share the
            // original's array. More than four points would make CopyTo throw.
            var points = new Teigha.Geometry.Point3d[4];
            this.DataEntity.Points.CopyTo(points, 0);
            var clone = new WandGraphic<TEntity>(this.CadEditor)
            {
                DataEntity = (this.DataEntity.Clone() as TEntity),
                InitializationPoints = points
            };

            // Saves the original entity's data into the clone's CAD object.
            this.DataEntity.Save(clone.CadObject);

            return clone;
        }

        public Point3d[] InitializationPoints { get; set; }

        protected override CadGraphicObject CreateCadObject()
        {
            // The data entity's corners and the polyline both come from InitializationPoints,
            // which must be set beforehand.
            this.DataEntity.Points = this.InitializationPoints;

            return new CadPolyLine(this.InitializationPoints);
        }
    }
}
