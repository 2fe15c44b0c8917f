using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Teigha.Geometry;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Heizlast.ViewModels;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    /// <summary>
    /// Markiert den Umriss einer defekten Gaube in der Zeichnung
    /// </summary>
    [CommandRegistration("HighlightDefectDormerCommand", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter), Hidden = true)]
    class MarkiereDefekteGaubeCommand : HeizlastCommand
    {
        /// <summary>
        /// Gets/Sets the GUID string of the message
        /// </summary>
        public string MessageId { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public MarkiereDefekteGaubeCommand()
        {
            IsAutoRepeatCommand = false;
        }

        public override void ExecuteNonInteractive()
        {
            // MessageId identifies the defect message. A null result means no outline is known,
            // and nothing is drawn.
            IDHCIObjs umriss = HeizlastGewerkViewModelAlt.HeizlastProvider.Erfassung.Plan.GetUmrissDefekterGaube(MessageId);

            if (umriss != null)
            {
                CadBlockReference markierung = CreateMarkierungsBlockReference(umriss);
                CadDocument.Drawing.CadObjects.Add(markierung);
            }
        }

        /// <summary>
        /// Erstellt aus allen Umrißlinien der Gaube im DHCI einen Blockreference für die Highlight-Markierung im CAD
        /// </summary>
        /// <param name="umriss"></param>
        /// <returns></returns>
        private CadBlockReference CreateMarkierungsBlockReference(IDHCIObjs umriss)
        {
            CadBlock markierungsBlock = new CadBlock();
            Point3d? basepunkt = null;

            foreach (IDHCIObj optr in umriss)
            {
                // Every outline object is cast to a line. OriginX/OriginY is its start point and EndX/EndY
                // the vector to its end.
                IDHCIObjLine linie = (IDHCIObjLine)optr;
                Point3d punktLinks = new Point3d(linie.OriginX, linie.OriginY, 0);

                // Basepunkt feststellen:
                // Die Koordinaten vom ersten Block-Punkt werden als Blockmittelpunkt verwendet
                if (basepunkt == null)
                {
                    // The first line's start point becomes the insertion point of the block.
                    basepunkt = punktLinks;
                }

                // Wenn die absoluten Koordinaten vom Basispunkt abgezogen werden, sind die Blockobjektkoordinaten 0/0-basiert
                punktLinks -= basepunkt.Value.GetAsVector();
                // Example: base (10,5) and a line from (12,5) with R (0,3) give the block line
                // (2,0)-(2,3).
                Point3d punktRechts = punktLinks + new Vector3d(linie.EndX, linie.EndY, 0);

                CadLine geraeteumrissLinie = new CadLine(punktLinks, punktRechts);
                // Lines on layer "0" inside a block take the layer properties of the block
                // reference.
                geraeteumrissLinie.LayerID = "0";
                geraeteumrissLinie.Format = new Core.CadApi.GraphicPrimitives.CadFormat(null, null, Core.CadApi.CadFormat.CadLineWeights.LW_120);
                markierungsBlock.Add(geraeteumrissLinie);
            }

            // Inserting at the base point at scale 1 puts the zero-based block geometry back at
            // its absolute drawing position. The marker goes on the temporary layer.
            CadBlockReference markierung = new CadBlockReference(markierungsBlock, basepunkt.Value, 1.0)
            {
                Layer = CadDocument.Drawing.Layers.GetTemporaryLayer(),
                Format = new Core.CadApi.GraphicPrimitives.CadFormat(null, null, Core.CadApi.CadFormat.CadLineWeights.LW_120)
            };

            return markierung;
        }
    }
}
