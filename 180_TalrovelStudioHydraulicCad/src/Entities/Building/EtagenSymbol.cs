/*
 * Builds and places the CAD block for a floor frame (EtagenEntity). Interactive placement asks the
 * user for two corners, rejects a frame with zero width or height, stores its size and bottom-left
 * corner, takes the next proposed floor number from the building object, then adds the symbol to
 * the drawing, redraws and opens the entity for editing. CreateCadObject draws the frame as a
 * rectangle polyline in block coordinates and places the block at the picked corner. EtagenEntity
 * later reads the first polyline of that block back and transforms it by the reference matrix to
 * get its corners.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Hydraulic.Cad.GebaeudeModel;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.Hydraulic.Cad.Entities.Building
{
    public class EtagenSymbol : CadSymbol<EtagenEntity>
    {
        public double Height { get; private set; }
        public Point3d Position { get; private set; }
        public double Width { get; private set; }

        public EtagenSymbol(EtagenEntity entity, Point3d position, double height, double width) : base(entity)
        {
            Height = height;
            Position = position;
            Width = width;
        }

        public EtagenSymbol()
        {
        }

        public override bool AddToDrawingInteractive(ICadEditor cadEditor)
        {
            var frame = cadEditor.UserActions.StartFrameCreation(
                "Linke untere Ecke: ", "Obere rechte Ecke: ");
            // A null frame means the user aborted the input, so nothing is added.
            if (frame == null)
                return false;

            // Einige Prüfungen ob Frame-Erstellung geklappt hat
            if (frame.Width == 0 || frame.Height == 0)
                throw new InvalidUserOperationException("Bitte ziehen Sie einen korrekten Etagenrahmen auf (Höhe " +
                                                        "oder Breite müssen größer als 0 cm sein).", false);

            Width = frame.Width;
            Height = frame.Height;
            Position = frame.BottomLeft;

            // The building object from the document's repository is pointed at the current drawing
            // before it is asked for a floor number.
            var gebaeude = ((CadDocument) cadEditor)
                .ObjectRepository
                .GetObject<Gebaeude>("", true);
            gebaeude.CadDocument = cadEditor.Drawing;

            // The FloorNr setter derives Bezeichnung and Beschreibung from the number, but only
            // when the entity already has a drawing.
            DataEntity.FloorNr = gebaeude.GetVorschlagNaechsteEtagennummer();

            AddToDrawing(cadEditor.Drawing);

            cadEditor.RequestRedraw();

            DataEntity.Edit();

            return true;
        }

        protected override CadGraphicObject CreateCadObject()
        {
            // Corners run counter-clockwise from the block origin, so index 0 is bottom-left and
            // index 2 is top-right, which GetBoundingBox relies on. For example, Width 12 and
            // Height 8 give (0,0), (12,0), (12,8), (0,8).
            var points = new[]
            {
                Point3d.Origin,
                Point3d.Origin.Add(new Vector3d(new[] {Width, 0d, 0d})),
                Point3d.Origin.Add(new Vector3d(new[] {Width, Height, 0d})),
                Point3d.Origin.Add(new Vector3d(new[] {0d, Height, 0d}))
            };

            var block = new CadBlock();

            // ByBlock color, line type and weight make the frame take its look from the block
            // reference, which sits on the entity's default layer.
            var cadObj = new CadPolyLine(points)
            {
                LayerID = EtagenEntity.DefaultLayer,
                Format = new CadFormat(
                    Talrovel.Core.CadApi.CadFormat.CadColors.ByBlock,
                    Talrovel.Core.CadApi.CadFormat.CadLineTypes.ByBlock,
                    Talrovel.Core.CadApi.CadFormat.CadLineWeights.ByBlock)
            };

            block.Add(cadObj);


            // The label text is the entity's Bezeichnung, placed just inside the lower-left corner
            // of the frame.
            block.Add(new CadAttribute("Bezeichnung", DataEntity.Bezeichnung,
                new Point3d(0.2, 0.2, 0), 1));

            // Inserting the block at Position moves the origin-based rectangle to the corner the
            // user picked.
            return new CadBlockReference(block, Position, 1)
            {
                LayerID = DataEntity.GetDefaultLayer()
            };
        }
    }
}
