/*
 * Backs the hidden spto command, which emits the expected smart-pipe result as SpResultComponent
 * and SpResultPipe declarations whose names start with result. Components carry their full
 * placement rather than connection references, so connections add nothing.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.Engine.CommandModel;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.TestDataGeneration;

[CommandRegistration("spto", Hidden = true)]
public class CreateSmartPipeTestOutputDataCommand : CreateSmartPipeTestDataCommand {
    public override string GenerateCodeForComponent(RohrnetzEntity rohrnetzEntity, string shortLabel,
        IEnumerable<string> connectionShortLabels) {
        var cadBlockReference = rohrnetzEntity.GetCadObject() as CadBlockReference;

        if (cadBlockReference == null) {
            return null;
        }

        // The placement comes from the block's matrix as an origin plus X and Y axes, followed by
        // the symbol id and the layer.
        var s =
            "var resultComponent" + shortLabel + " = new SpResultComponent( " +
            GetCoordinateSystem3dString(cadBlockReference.Matrix.CoordinateSystem3d) + ", \"" +
            rohrnetzEntity.OriginalSymbolId + "\", \"" + rohrnetzEntity.Layer + "\");";
        return s;
    }

    public override string GenerateCodeForPipe(RohrsegmentEntity rohrnetzEntity, string shortLabel) {
        var cadLine = rohrnetzEntity.GetCadObject() as CadLine;

        if ( cadLine == null) {
            return null;
        }


        // Unlike the input pipe, no handle is written, only the layer and the rounded end points.
        var s =
            "var resultPipe" + shortLabel + " = new SpResultPipe( \"" + cadLine.LayerID + "\", " +
            GetPointString(cadLine.StartPoint) + ", " + GetPointString(cadLine.EndPoint) + ");";
        return s;
    }

    public override string GenerateCodeForConnection(Point3d verbindungsPunkt, Matrix3d matrix, string layerId,
        string shortLabel) {
        // Result data holds no connection declarations.
        return string.Empty;
    }
}
