/*
 * Draws an arrow and a flow value on the temporary layer for each overflow record the plan
 * supplies. If the data is null, an error message is shown and nothing is drawn. The arrow block
 * is looked up by name and built only when missing, then each record gets a block reference and a
 * text. The arrow is set at right angles to the record's direction vector and turned 180 degrees
 * when the flow is negative. The text shows the absolute flow, so the sign appears only as the
 * arrow's direction.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Leitungen;
using Talrovel.Studio.Heizlast.Extensions;
using Talrovel.Studio.Heizlast.GewerkModel;
using Talrovel.Studio.Heizlast.LayerModel;
using Talrovel.Studio.Heizlast.Model.Gebäude.Bauteile;
using Talrovel.Interface;
using Talrovel.Interface.DHCI;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    [CommandRegistration("ShowOvertoppings", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class ShowÜberströmungenCommand : HeizlastCommand
    {
        /// <summary>
        /// Half the arrow shaft length in block units, also used as the downward offset of the
        /// value text.
        /// </summary>
        private const double OffSet = 0.3;

        /// <summary>
        /// The name is used to find an existing block before a new one is built.
        /// </summary>
        private const string ArrowBlockName = "$DendArrow"; 

        public override void ExecuteNonInteractive()
        {
            // Get the daten.
            var daten = HeizlastGewerkViewModelAlt.HeizlastProvider.Erfassung.Plan.GetUeberstroemungsDaten();

            if (daten == null)
            {
                StudioDialogs.ShowMessageBox("Fehler bei der Bereitstellung der Daten.", "Hinweis", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Error, TalrovelMessageBoxResult.No);
                return;
            }

            var arrowBlock = CadDocument.Drawing.Blocks[ArrowBlockName];

            if (arrowBlock == null)
            {
                arrowBlock = GenerateArrowBlock();
            }

            foreach (IDHCIObj obj in daten)
            {
                var data = obj as DHCIObjUeberstroemungsDaten;

                var insertionPoint = new Point3d(data.XPosition, data.YPosition, 0);

                // One decimal of the absolute value, for example -2.34 gives "2.3".
                var volumenstromText = string.Format("{0:0.0}", Math.Abs(data.ÜberströmungInM3ProH));

                // The negated perpendicular of the direction vector gives the arrow's facing; the
                // rotation is then taken from that vector.
                var blockDirection = -new Vector2d(data.XRichtung, data.YRichtung).GetPerpendicularVector();

                if (data.ÜberströmungInM3ProH < 0)
                {
                    blockDirection = -blockDirection;
                }

                CadBlockReference blockReference = new CadBlockReference(arrowBlock, insertionPoint,1)
                {
                    Layer = CadDocument.Drawing.Layers.GetTemporaryLayer(),
                    Format = new CadFormat(null, null, CadLineWeights.LW_100),
                    RotationZ = blockDirection.GetRotation()
                };

                CadDocument.Drawing.CadObjects.Add(blockReference, true);
                
                AddVolumenstromInformation(insertionPoint, volumenstromText);
            }
        }
        
        private void AddVolumenstromInformation(Point3d instertionPoint, string volumenstromText)
        {
            // For an insertion point of (5, 5) the text starts at (5.2, 4.7) with height 0.1, to
            // the right of the arrow and below it.
            Point3d textPoint = new Point3d(instertionPoint.X + 0.2, instertionPoint.Y - OffSet, 0);

            var volumenstromTextObj = new CadText(volumenstromText, textPoint, 0.1, null)
            {
                Layer = CadDocument.Drawing.Layers.GetTemporaryLayer()
            };
            
            CadDocument.Drawing.CadObjects.Add(volumenstromTextObj, true);
        }

        /// <summary>
        /// The block's arrow points along +Y: a shaft from (0, -0.3) to (0, 0.3) and two head lines
        /// from the tip back to (±0.05, 0.2). Its lines sit on layer "0", so they take on the layer
        /// of the reference that inserts them.
        /// </summary>
        private CadBlock GenerateArrowBlock()
        {
            var arrowBlock = new CadBlock(ArrowBlockName);

            var lineLeg1 = new CadLine(new Point3d(0, -OffSet, 0), new Point3d(0, OffSet, 0)) {LayerID = "0"};

            var lineArr1 = new CadLine(new Point3d(0, OffSet, 0), new Point3d(-0.05, 0.2, 0)) {LayerID = "0"};

            var lineArr2 = new CadLine(new Point3d(0, OffSet, 0), new Point3d(0.05, 0.2, 0)) {LayerID = "0"};

            arrowBlock.Add(lineLeg1);

            arrowBlock.Add(lineArr1);

            arrowBlock.Add(lineArr2);

            return arrowBlock;
        }
    }
}
