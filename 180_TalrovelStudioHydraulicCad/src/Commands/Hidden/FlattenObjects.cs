/*
 * Moves every block reference, line and polyline in the drawing onto the z = 0 plane while keeping
 * X and Y. It runs three passes, one per object type, and calls Update on each object. It then
 * shows the number of objects changed per type. Objects already at z = 0 are still rewritten and
 * counted.
 */
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("FlattenObjects",Hidden=true)]
    class FlattenObjects : CadEntityCommand
    {
        private readonly IMessageBox _messageBox;

        public FlattenObjects(
            IMessageBox messageBox)
        {
            _messageBox = messageBox;
        }

        public override void ExecuteNonInteractive()
        {
            // Counts block references for the closing message; every one visited is counted,
            // whether its Z changed or not.
            int anzahlBlockRef = 0;
            foreach (CadBlockReference cadBlockReference in CadDocument.Drawing.CadObjects.GetCadObjects<CadBlockReference>())
            {
                var oldPos = cadBlockReference.Position;
                // Only the insertion point is flattened; any Z values inside the block definition
                // are left as they are.
                var newPos = new Teigha.Geometry.Point3d(oldPos.X, oldPos.Y, 0);
                cadBlockReference.Position = newPos;
                CadDocument.Drawing.CadObjects.Update(cadBlockReference);

                anzahlBlockRef++;
            }

            int anzahlLinien = 0;
            foreach (CadLine cadLine in CadDocument.Drawing.CadObjects.GetCadObjects<CadLine>())
            {
                var oldPos = cadLine.StartPoint;
                var oldPos2 = cadLine.EndPoint;

                // Both endpoints are flattened before the single Update.
                cadLine.StartPoint = new Teigha.Geometry.Point3d(oldPos.X, oldPos.Y, 0);
                cadLine.EndPoint = new Teigha.Geometry.Point3d(oldPos2.X, oldPos2.Y, 0);
                CadDocument.Drawing.CadObjects.Update(cadLine);

                anzahlLinien++;
            }

            int anzahlPolyLines = 0;
            foreach (CadPolyLine cadPolyLines in CadDocument.Drawing.CadObjects.GetCadObjects<CadPolyLine>())
            {
                // The points are read once and indexed below, so the collection GetPoints returns
                // has to support indexing.
                var oldPos = cadPolyLines.GetPoints();
                int numOfPoints = oldPos.Count();

                // A new array of the same length keeps the point count and order, so only Z
                // differs after SetPoints.
                var newPos = new Teigha.Geometry.Point3d[numOfPoints];
                for (int i=0;i<numOfPoints;i++)
                {
                    newPos[i] = new Teigha.Geometry.Point3d(oldPos[i].X, oldPos[i].Y, 0);
                }

                // The whole point list is replaced at once, then written back with Update.
                cadPolyLines.SetPoints(newPos);
                CadDocument.Drawing.CadObjects.Update(cadPolyLines);

                anzahlPolyLines++;
            }

            // The message reports the counters from all three passes.
            _messageBox.Show($"Es wurden {anzahlLinien} Linien, {anzahlBlockRef} Blockreferenzen und " +
                             $"{anzahlPolyLines} Polylininen auf die Z-Koordinate 0.0 gesetzt.");
        }
    }
}
