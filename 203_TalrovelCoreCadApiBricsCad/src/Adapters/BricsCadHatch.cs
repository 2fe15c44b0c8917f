/*
 * Turns a CadHatch into a solid-filled hatch in two stages and reads one back. On submit, the
 * scaled point array becomes a closed lightweight polyline entity. After that entity is in the
 * block, PostEntitySubmitProcess builds a SOLID hatch whose outer loop is that polyline and copies
 * its colour and layer. Reading starts from a Hatch's first loop and divides by ScaleFactor before
 * the data is assigned back.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;

using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Colors;
using Bricscad.ApplicationServices;
using System.Linq.Expressions;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    public class BricsCadHatch : BricsCadAdapter
    {
        public BricsCadHatch(Document document) : base(document)
        {
        }

        public override CadObjectType GetCadObjectType()
        {
            return CadObjectType.Hatch;
        }

        protected override Entity CreateConcreteAdapterEntity()
        {
            return new Polyline();
        }

        protected override CadGraphicObject CreateConcreteCadApiObject()
        {
            return new CadHatch();
        }

        protected override void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadHatch cadHatch = cadGraphicObject as CadHatch;
            if (cadHatch is null)
                return;

            Polyline bricsCadPl = entity as Polyline;
            if (bricsCadPl is null)
                return;

            // The scale data is initialised before it is multiplied, so the point array read below
            // already holds values multiplied by ScaleFactor.
            cadHatch.InitScaleData();
            cadHatch.MultiplyScaleData(this.ScaleFactor);

            int cnt = cadHatch._scaleData._pointArray.Length;
            bricsCadPl.Normal = Vector3d.ZAxis;

            for (int i = 0; i < cnt; i++)
            {
                Point3d pt = cadHatch._scaleData._pointArray[i];
                // Only X and Y are kept, because the polyline lies in the plane of its Z-axis
                // normal. A bulge of 0 makes every segment straight.
                bricsCadPl.AddVertexAt(i, new Point2d(pt.X, pt.Y), 0, -1, -1);
            }

            bricsCadPl.Closed = true;
        }

        public override void PostEntitySubmitProcess(Transaction transaction, Entity bricsCadEntity, CadGraphicObject cadGraphicObject, BlockTableRecord blockTableRecord)
        {
            ObjectIdCollection idColl = new ObjectIdCollection();
            idColl.Add(bricsCadEntity.ObjectId);
            Polyline? bricsCadPl = bricsCadEntity as Polyline;
            if (bricsCadPl is null)
                return;


            using (Hatch hatch = new Hatch())
            {
                hatch.Color = bricsCadPl.Color;
                // The hatch is appended and registered with the transaction before the loop is
                // added. This puts it in the database before it is made associative to the
                // polyline ObjectId collected in idColl.
                blockTableRecord.AppendEntity(hatch);
                transaction.AddNewlyCreatedDBObject(hatch,true);
                hatch.SetDatabaseDefaults();

                hatch.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
                hatch.Associative = true;
                hatch.AppendLoop(HatchLoopTypes.Outermost, idColl);
                hatch.EvaluateHatch(true);
                hatch.LayerId = bricsCadPl.LayerId;
            }
        }

        public override void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadHatch cadHatch = cadGraphicObject as CadHatch;
            if (cadHatch is null)
                return;

            Hatch? bricsCadHatch = entity as Hatch;
            if (bricsCadHatch is null)
                return;

            // Only the first loop is read. If that loop is not a polyline, the CadHatch is left
            // unchanged.
            HatchLoop? hatchLoop = bricsCadHatch.GetLoopAt(0);

            if (!hatchLoop.IsPolyline)
                return;

            BulgeVertexCollection? plVertices = hatchLoop.Polyline;

            int cnt = plVertices.Count;
            cadHatch._scaleData._pointArray = new Point3d[cnt];

            for (int i = 0; i < cnt; i++)
            {
                BulgeVertex bv = plVertices[i];
                // Bulges are dropped and Z is set to 0, so any arcs in the loop come back as
                // straight segments between their vertices.
                cadHatch._scaleData._pointArray[i] = new Point3d(bv.Vertex.X, bv.Vertex.Y, 0.0);
            }

            cadHatch.DivideScaleData(ScaleFactor);
            cadHatch.AssignScaleData();
            // On read, the pattern name is always set to SOLID, whatever pattern the hatch
            // actually uses.
            cadHatch.HatchPattern = "SOLID";
        }
    }
}
