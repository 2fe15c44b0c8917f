/*
 * Builds the hatched plan object for a horizontal component and links it to a component in the
 * heat-load calculation. One Init overload starts from picked points: it adds the hatch, records a
 * new calculation component, looks it up again by CAD handle to get its storey, and removes the
 * hatch if none is found. The other overload starts from an existing calculation component and
 * records nothing. Both store the points, hatch scale and pattern before CadObject is first
 * touched, because CreateCadObject builds the hatch from them. Both then set Z from the storey and
 * refresh the drawing.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Common.Utilities;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Heizlast;
using Talrovel.Studio.Heizlast.Dhci;
using static Talrovel.Studio.Heizlast.ExtensionMethods.EtagenEntityExtensions;
using Talrovel.Studio.Heizlast.Services.Erfassung;
using Talrovel.Studio.Heizlast.ViewModels;
using System;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Contracts;
using Teigha.Geometry;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Interface.DHCI;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    /// <summary>
    /// Hatched plan graphic of a floor, ceiling or outline, registered with the calculation and
    /// placed at the height of its storey.
    /// </summary>
    public class HorizontalesBauteilGraphic : CadSymbol<HorizontalesBauteilEntity>
    {
        #region private felder

        /// <summary>
        /// Corner points, either picked or copied from the calculation component, which
        /// CreateCadObject turns into the hatch outline.
        /// </summary>
        protected Point3d[] _InitializationPoints;
        private double _HatchScale;
        private string _HatchPattern;

        #endregion

        #region konstanten

        /// <summary>
        /// The active trade is read from the context again on every access. The as-cast gives null
        /// when the active trade is of another view-model type.
        /// </summary>
        public static HeizlastGewerkViewModelAlt HeizlastGewerk
        {
            get { return HaustechnikContext.Instance.AktivesGewerkViewModelAlt as HeizlastGewerkViewModelAlt; }
        }



        #endregion

        #region Konstruktoren

        public HorizontalesBauteilGraphic(HorizontalesBauteilEntity dataEntity)
            : base(dataEntity)
        {

        }

        #endregion

        #region öffentliche Methoden

        /// <summary>
        /// Records a component drawn by the user. The picked points go to the calculation with
        /// their Z values unchanged. Abzugsfläche, type and drawing are set on the entity before
        /// the hatch is added.
        /// </summary>
        public virtual void Init(BauteilTyp uValueType, string uValueKurzBezeichung, Point3d[] grippedPoints, Point3d? neigungsBestimmungsPunkt, double neigung, bool abzugsflaeche, double hatchScale, string hatchPattern, bool isPrimary)
        {
            // The CAD add inside this block is not seen as a document change. Registration is done
            // explicitly via ErfasseHorizontalesBauteil instead.
            using (new IgnoreHeizlastDocumentChanges())
            {
                // These three fields must be set before CadObject is first used a few lines below,
                // since CreateCadObject reads them.
                _InitializationPoints = grippedPoints;
                _HatchScale = hatchScale;
                _HatchPattern = hatchPattern;

                DataEntity.Abzugsfläche = abzugsflaeche;
                DataEntity.Type = uValueType;
                DataEntity.Drawing = HeizlastGewerk.HeizlastProvider.CadDocument.Drawing;
                CadObject.LayerID = DataEntity.GetDefaultLayer();
                // The hatch is added before the calculation component is built, so
                // CadObject.Handle below belongs to an object that is already in the drawing.
                DataEntity.Drawing.CadObjects.Add(CadObject, true);

                var dhciBauteil = HeizlastGewerk.HeizlastProvider.Plan.CreateDHCIObjDFBtl();
                dhciBauteil.BtlType = uValueType.ToString();
                dhciBauteil.KBez = uValueKurzBezeichung;
                // The CAD handle is the link between the calculation component and the drawing
                // object, and is used again for the lookup below.
                dhciBauteil.ID = CadObject.Handle;
                // The point count is set before the coordinates are filled. For 4 picked points,
                // indices 0 to 3 each get X, Y and Z.
                dhciBauteil.SetCount(grippedPoints.Length);
                for (int i = 0; i < grippedPoints.Length; i++)
                {
                    dhciBauteil.SetCoordX(i, grippedPoints[i].X);
                    dhciBauteil.SetCoordY(i, grippedPoints[i].Y);
                    dhciBauteil.SetCoordZ(i, grippedPoints[i].Z);
                }
                dhciBauteil.IsPrimary = isPrimary;

                // The component built above is recorded, and then the local variable is replaced
                // by the instance returned from the lookup.
                HeizlastGewerk.HeizlastProvider.Erfassung.ErfasseHorizontalesBauteil(dhciBauteil);

                // Recording assigns the storey, and a component outside every storey frame is not
                // found again here; its hatch is taken out of the drawing again.
                dhciBauteil = HeizlastGewerk.HeizlastProvider.GetDhciBauteil(CadObject.Handle) as IDHCIObjDFBtl;
                if (dhciBauteil == null)
                {
                    DataEntity.Drawing.CadObjects.Erase(CadObject);
                    throw new InvalidUserOperationException("Das Bauteil konnte keiner Etage zugeordnet werden. Etagenrahmen vergessen?");
                }

                // Supplies the reference storey number and its finished floor level, which anchor
                // the height calculation below.
                var buildingData = HeizlastGewerk.HeizlastProvider.Erfassung.BuildingData;

                // The building view is created only for the height calculation and is disposed as
                // soon as Z is set.
                using (
                      var drawnBuilding =
                        new Talrovel.Core.EntityModel.Pipework.GebaeudeModel.DrawnBuilding(
                            HeizlastGewerk.HeizlastProvider.CadDocument.Drawing))
                {
                    // Uses the storey number that recording gave to the looked-up component.
                    var etage = drawnBuilding.GetEtagenDaten(dhciBauteil.EtNr);

                    // Ceilings and roofs sit at the finished floor level plus the storey height.
                    // Floors sit at the finished floor level itself. Both are measured from the
                    // reference storey.
                    DataEntity.Z = DataEntity.IsDeckeOrDach ?
                        drawnBuilding.GetHoeheFussbodenOberkante(etage.FloorNr, buildingData.BezugsGeschossnummer,
                                                       buildingData.BezugsHoeheFussbodenOberkante) +
                                                       etage.GetHeizlastGeschoßHöhe(drawnBuilding) :
                                                       drawnBuilding.GetHoeheFussbodenOberkante(etage.FloorNr, buildingData.BezugsGeschossnummer,
                                                       buildingData.BezugsHoeheFussbodenOberkante);
                }
                // Runs after Z is set, so the refreshed drawing shows the storey height.
                DataEntity.UpdateDrawing(true);
            }
        }


        /// <summary>
        /// Builds the graphic for an existing calculation component. Nothing is recorded, and the
        /// entity is never a deduction area here.
        /// </summary>
        public virtual void Init(IDHCIObjDFBtl dhciHorizontalesBauteil, double hatchScale, string hatchPattern)
        {
            using (new IgnoreHeizlastDocumentChanges())
            {
                // Only roof components keep their Z coordinate; all others are flattened. A point
                // (2, 3, 5) stays (2, 3, 5) for a roof and becomes (2, 3, 0) otherwise.
                var _HorizontalBauteilPoints = new Point3d[dhciHorizontalesBauteil.Count];
                for (int i = 0; i < dhciHorizontalesBauteil.Count; i++)
                {
                    _HorizontalBauteilPoints[i] = new Point3d(dhciHorizontalesBauteil.GetCoordX(i),
                                                              dhciHorizontalesBauteil.GetCoordY(i),
                                                              dhciHorizontalesBauteil.IsDachBauteil() ? dhciHorizontalesBauteil.GetCoordZ(i) : 0);
                }
                _InitializationPoints = _HorizontalBauteilPoints;
                _HatchPattern = hatchPattern;
                _HatchScale = hatchScale;

                DataEntity.Abzugsfläche = false;
                DataEntity.Type = BauteilTypExtensions.GetTypeFromString(dhciHorizontalesBauteil.BtlType).Value;

                DataEntity.Drawing = HeizlastGewerk.HeizlastProvider.CadDocument.Drawing;

                using (
                    var drawnBuilding =
                        new Talrovel.Core.EntityModel.Pipework.GebaeudeModel.DrawnBuilding(
                            HeizlastGewerk.HeizlastProvider.CadDocument.Drawing
        )
        )
                {
                    // A storey that cannot be found shows up here as InvalidOperationException and
                    // is passed to the user as a readable message.
                    try
                    {
                        var buildingData = HeizlastGewerk.HeizlastProvider.Erfassung.BuildingData;
                        // The storey comes from the stored component itself, with no lookup by
                        // handle as in the other overload.
                        var etage = drawnBuilding.GetEtagenDaten(dhciHorizontalesBauteil.EtNr);

                        DataEntity.Z = DataEntity.IsDeckeOrDach ?
                            drawnBuilding.GetHoeheFussbodenOberkante(etage.FloorNr, buildingData.BezugsGeschossnummer,
                                                           buildingData.BezugsHoeheFussbodenOberkante) +
                                                           etage.GetHeizlastGeschoßHöhe(drawnBuilding) :
                                                           drawnBuilding.GetHoeheFussbodenOberkante(etage.FloorNr, buildingData.BezugsGeschossnummer,
                                                           buildingData.BezugsHoeheFussbodenOberkante);

                        // Unlike the other overload, the hatch is added only after the height is
                        // known. If the storey lookup fails, nothing has been added to the drawing
                        // yet.
                        CadObject.LayerID = DataEntity.GetDefaultLayer();
                        DataEntity.Drawing.CadObjects.Add(CadObject, true);
                        DataEntity.UpdateDrawing(true);
                        return;
                    }
                    catch (InvalidOperationException)
                    {
                        // The original exception is dropped, and only the user message is passed
                        // on.
                        throw new InvalidUserOperationException("Das Bauteil konnte keiner Etage zugeordnet werden!");
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Called for the graphic's CAD object and reads the fields that Init sets.
        /// </summary>
        protected override CadGraphicObject CreateCadObject()
        {
            // The hatch is drawn from the points without Z, so it lies flat in the plan.
            return new CadHatch(DataEntity.GetPointsWithoutZ(_InitializationPoints)) { HatchScale = _HatchScale, HatchPattern = _HatchPattern };
        }
    }
}
