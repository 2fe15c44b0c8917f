/*
 * Backs the hidden spti command, which emits smart-pipe input test data as SpComponent, SpPipe and
 * SpConnection declarations. Component lines refer to connection variables by label, so those
 * connection declarations must come earlier in the output.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.Engine.CommandModel;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.TestDataGeneration;

[CommandRegistration("spti", Hidden = true)]
public class CreateSmartPipeTestInputDataCommand : CreateSmartPipeTestDataCommand {
    public override string GenerateCodeForComponent(RohrnetzEntity rohrnetzEntity, string shortLabel,
        IEnumerable<string> connectionShortLabels) {
        // Anything that is not a block reference yields null and emits no component.
        if (rohrnetzEntity.GetCadObject() as CadBlockReference == null) {
            return null;
        }

        // For labels 1 and 2, the array reads new[] {connection1, connection2}.
        var connectionNames = string.Join(", ", connectionShortLabels.Select(p => "connection" + p));

        var s =
            $"var component{shortLabel} = new SpComponent( new[] {{{connectionNames}}}, \"{rohrnetzEntity.OriginalSymbolId}\", \"{rohrnetzEntity.Handle}\");";
        return s;
    }

    public override string GenerateCodeForPipe(RohrsegmentEntity rohrnetzEntity, string shortLabel) {
        var cadLine = rohrnetzEntity.GetCadObject() as CadLine;

        if ( cadLine == null) {
            return null;
        }


        var s =
            $"var pipe{shortLabel} = new SpPipe(\"{cadLine.Handle}\", \"{cadLine.LayerID}\", {GetPointString(cadLine.StartPoint)}, {GetPointString(cadLine.EndPoint)});";
        return s;
    }

    public override string GenerateCodeForConnection(Point3d verbindungsPunkt, Matrix3d matrix, string layerId,
        string shortLabel) {
        
        // The direction comes from GetAnbindungsDirection, so in plan drawings every connection
        // gets the world Y axis.
        return "var connection" + shortLabel + " = new SpConnection(\"" + layerId + "\", " + GetPointString(verbindungsPunkt) + ", " + GetVectorString(GetAnbindungsDirection(matrix)) + ");";
    }
}
