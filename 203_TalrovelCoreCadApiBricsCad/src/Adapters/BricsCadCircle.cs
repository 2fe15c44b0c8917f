/*
 * Maps circles between CadCircle and a BricsCAD Circle. Center and radius are multiplied by
 * ScaleFactor on the way to BricsCAD and divided by it on the way back, always through the
 * circle's scale data. A circle flagged as solid also gets a filled hatch once the circle has been
 * appended. That hatch is placed in the same block table record, with the circle's color and
 * layer.
 */
using Teigha.DatabaseServices;
using Bricscad.Runtime;
using Teigha.Geometry;
using BricscadApp;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.CadFormat;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    /// <summary>
    /// Represents a Bricscad implementation of the Circle adapter.
    /// </summary>
    public class BricsCadCircle : BricsCadAdapter
    {
        public BricsCadCircle(Bricscad.ApplicationServices.Document document) 
            : base(document)
        {
        }

        public override CadObjectType GetCadObjectType()
        {
            return CadObjectType.Circ;
        }

        protected override Entity CreateConcreteAdapterEntity()
        {
            return new Circle();
        }

        protected override CadGraphicObject CreateConcreteCadApiObject()
        {
            return new CadCircle();
        }

        protected override void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadCircle cadCircle = cadGraphicObject as CadCircle;

            if (cadCircle == null)
                return;

            Circle bricsCadCircle = entity as Circle;

            if (bricsCadCircle == null)
                return;

            // Scale data is initialised and multiplied before center and radius are read. With a
            // ScaleFactor of 2, the entity receives the scaled values.
            cadCircle.InitScaleData();
            cadCircle.MultiplyScaleData(ScaleFactor);

            bricsCadCircle.Center = cadCircle._scaleData._center;
            bricsCadCircle.Radius = cadCircle._scaleData._radius;
        }

        public override void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadCircle cadCircle = cadGraphicObject as CadCircle;

            if (cadCircle == null)
                return;

            Circle bricsCadCircle = entity as Circle;

            if (bricsCadCircle == null)
                return;

            // The entity's raw values are stored first, then divided by ScaleFactor, and only then
            // assigned to the circle.
            cadCircle._scaleData._center = bricsCadCircle.Center;
            cadCircle._scaleData._radius = bricsCadCircle.Radius;

            cadCircle.DivideScaleData(ScaleFactor);
            cadCircle.AssignScaleData();
        }

        /// <summary>
        /// Is called after ar Entity is appended to the database to create the solid hatch of a filled circle.
        /// </summary>
        public override void PostEntitySubmitProcess(Transaction transaction, Entity bricsCadEntity, CadGraphicObject cadGraphicObject, BlockTableRecord blockTableRecord)
        {
            CadCircle cadCircle = cadGraphicObject as CadCircle;

            if (cadCircle == null)
                return;

            // Circles without IsSolid get no hatch.
            if (!cadCircle.IsSolid)
                return;

            // The hatch boundary is given by the circle's ObjectId. That id exists only once the
            // circle is in the database, which is why this runs after submission.
            ObjectIdCollection circleId = new ObjectIdCollection();
            circleId.Add(bricsCadEntity.ObjectId);

            Circle bricsCadCircle = bricsCadEntity as Circle;
            if (bricsCadCircle == null)
                return;

            using (Hatch hatch = new Hatch())
            {
                hatch.Color = bricsCadCircle.Color;
                // The hatch is appended and registered with the transaction before its pattern and
                // loop are set.
                blockTableRecord.AppendEntity((Entity)hatch);

                transaction.AddNewlyCreatedDBObject((DBObject)hatch, true);

                hatch.SetDatabaseDefaults();

                // The predefined SOLID pattern fills the area. Associative links the hatch to the
                // circle, the circle becomes the outermost loop, and EvaluateHatch computes the
                // fill.
                hatch.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
                hatch.Associative = true;
                hatch.AppendLoop(HatchLoopTypes.Outermost, circleId);
                hatch.EvaluateHatch(true);

                // The layer is copied from the circle as the last step.
                hatch.LayerId = bricsCadCircle.LayerId;
            }
        }
    }
}
