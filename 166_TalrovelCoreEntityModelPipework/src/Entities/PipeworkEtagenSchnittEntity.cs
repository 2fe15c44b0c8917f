/*
 * Defines the registered entities for a floor section and a floor section schema, together with
 * the symbols that draw them. Both symbols pass the geometry work to a new EtagenGeneratorService
 * and return a block reference. The schema symbol converts its options into
 * XRefSchemaArrangementData once, in the constructor, and places the generated block at the
 * entity's Position. The section symbol generates the graphics for one floor, registers a new
 * block in the entity's drawing, and places, scales, rotates and lowers the reference relative to
 * the frame box's top-left corner.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Services.EtagenGenerator;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    /// <summary>
    /// Siehe Dokument Anbindung von Bauteilen Tabelle 8 unter Objektart (EtagenSchnitt)
    /// </summary>
    [CadEntityRegistration("EtagenSchnitt", "EtagenSchnitt")]
    public class EtagenSchnittEntity : CadEntity
    {
    
    }

    /// <summary>
    /// Siehe Dokument Anbindung von Bauteilen Tabelle 9 unter Objektart (EtagenSchnittSchema)
    /// </summary>
    [CadEntityRegistration("EtagenSchnittSchema", "EtagenSchnittSchema")]
    public class EtagenSchnittSchemaEntity : CadEntity
    {
        /// <summary>
        /// Insertion point for the generated schema block; it is kept out of XML.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public Point3d Position { get; set; }

        public EtagenSchnittSchemaOptionen EtagenSchnittSchemaOptionen { get; set; }
    }

    public class EtagenSchnittSchemaSymbol : CadSymbol<EtagenSchnittSchemaEntity>
    {
        private readonly ICadEditor _cadEditor;
        private readonly EtagenSchnittSchemaOptionen _etagenSchnittSchemaOptionen;
        private readonly XRefSchemaArrangementData _xRefSchemaArrangementData;

        public EtagenSchnittSchemaSymbol(
            ICadEditor cadEditor,
            EtagenSchnittSchemaOptionen etagenSchnittSchemaOptionen
        )
        {
            _cadEditor = cadEditor;
            _etagenSchnittSchemaOptionen = etagenSchnittSchemaOptionen;
            // Floor values are copied into the arrangement data here, so later edits to the
            // options' floors do not reach CreateCadObject. DachUndErdreichErzeugen, by contrast,
            // is read from the options at each call.
            _xRefSchemaArrangementData = ConvertEtagenSchnittSchemaOptionenToXRefSchemaArrangementData(etagenSchnittSchemaOptionen);
        }

        XRefSchemaArrangementData ConvertEtagenSchnittSchemaOptionenToXRefSchemaArrangementData(EtagenSchnittSchemaOptionen etagenSchnittSchemaOptionen)
        {
            XRefSchemaArrangementData xRefSchemaArrangementData = new XRefSchemaArrangementData();
            xRefSchemaArrangementData.GeschossBreite = etagenSchnittSchemaOptionen.DefaultEtagenBreite;
            xRefSchemaArrangementData.BezugsGeschossnummer = etagenSchnittSchemaOptionen.ReferenzEtagenNummer;
            xRefSchemaArrangementData.BezugsHoeheFussbodenOberkante = etagenSchnittSchemaOptionen.ReferenzEtagenHöhe;

            List<XRefEntityInfo> xRefEntityInfos = new List<XRefEntityInfo>();
            // A missing floor height, slab thickness or floor build-up is passed on as -1. For
            // example, a floor with no height, a slab of 0.3 and no build-up becomes (-1, 0.3,
            // -1).
            double geschosshöhe, decke, fussboden;
            foreach(var etagenSchnittFloor in etagenSchnittSchemaOptionen.EtagenSchnittFloors)
            {
                if (etagenSchnittFloor.GeschossHöhe == null)
                {
                    geschosshöhe = -1;
                }
                else
                {
                    geschosshöhe = (double)etagenSchnittFloor.GeschossHöhe;
                }

                if (etagenSchnittFloor.Deckenstärke == null)
                {
                    decke = -1;
                }
                else
                {
                    decke = (double)etagenSchnittFloor.Deckenstärke;
                }

                if (etagenSchnittFloor.Fußbodenaufbau == null)
                {
                    fussboden = -1;
                }
                else
                {
                    fussboden = (double)etagenSchnittFloor.Fußbodenaufbau;
                }
                // Builds one entry per floor, keeping its number and label; the remaining
                // arguments are an empty string, null, drawing-derived units and no update type.
                XRefEntityInfo xRefEntityInfo = new XRefEntityInfo(
                    etagenSchnittFloor.Nr,
                    etagenSchnittFloor.Bezeichnung,
                    geschosshöhe,
                    decke,
                    fussboden,
                    string.Empty,
                    null,
                    CadApi.DrawingInfos.InsUnit.FromDrawing,
                    UpdateType.None);
                xRefEntityInfos.Add(xRefEntityInfo);
            }

            // The entries keep the order of EtagenSchnittFloors.
            xRefSchemaArrangementData.OrderedXRefItems = xRefEntityInfos;
            return xRefSchemaArrangementData;
        }

        protected override CadGraphicObject CreateCadObject()
        {
            var etagenGeneratorService = new EtagenGeneratorService();

            var schemaEtageBlockRef = etagenGeneratorService.ErstelleSchemaEtagenBlockRef(_cadEditor, _xRefSchemaArrangementData, _etagenSchnittSchemaOptionen.DachUndErdreichErzeugen);
            // The generated reference's position is replaced by the entity's Position.
            schemaEtageBlockRef.Position = DataEntity.Position;

            return schemaEtageBlockRef;
        }
    }

    public class EtagenSchnittSymbol : CadSymbol<EtagenSchnittEntity>
    {
        /// <summary>
        /// Only the width and the top-left corner of the frame box are used.
        /// </summary>
        private readonly BoundingBox _etagenRahmenBoundingBox;
        private readonly double _geschossHöhe;
        private readonly double _geschossBreite;
        private readonly double _fussbodenAufbauhöhe;
        private readonly double _deckenStärke;
        private readonly double _okffb;

        public EtagenSchnittSymbol(
            BoundingBox etagenRahmenBoundingBox,
            double geschossHöhe,
            double fussbodenAufbauhöhe,
            double deckenStärke,
            double okffb
        )
        {
            _etagenRahmenBoundingBox = etagenRahmenBoundingBox;
            _geschossHöhe = geschossHöhe;
            _geschossBreite = etagenRahmenBoundingBox.Width;
            _fussbodenAufbauhöhe = fussbodenAufbauhöhe;
            _deckenStärke = deckenStärke;
            _okffb = okffb;
        }

        protected override CadGraphicObject CreateCadObject()
        {
            var etagenGeneratorService = new EtagenGeneratorService();
            // Starts at 0 and is passed by reference; its value after the call is not read here.
            double yOffSet = 0;

            var graphicObjects = etagenGeneratorService.GetEtagenCadGraphicObjects(
                _geschossHöhe,
                _geschossBreite,
                0,
                _fussbodenAufbauhöhe,
                _deckenStärke,
                string.Empty,
                _okffb,
                ref yOffSet);

            var block = new CadBlock();
            block.Add(graphicObjects);
            var drawing = DataEntity.Drawing;
            // Each call registers a new block in the entity's drawing, so DataEntity.Drawing must
            // be set first.
            drawing.Blocks.Add(block);
            var blockReference = new CadBlockReference(block, Point3d.Origin, 1)
            {
                Scale = 1 / drawing.DrawingInfo.DrawingScale,
                RotationX = 90,
                Position = _etagenRahmenBoundingBox.TopLeft
            };
            // Lowers the placed reference along Z by the floor build-up height, for example by 0.1
            // for a build-up of 0.1.
            blockReference.Move(new Vector3d(0, 0, -_fussbodenAufbauhöhe));

            // The reference always goes on the fixed layer DEND_Schnitt.
            blockReference.LayerID = "DEND_Schnitt";

            return blockReference;
        }
    }
}
