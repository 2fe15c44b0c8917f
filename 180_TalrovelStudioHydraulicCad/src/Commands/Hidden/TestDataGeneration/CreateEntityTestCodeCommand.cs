/*
 * Turns the labelled pipework in the drawing into C# lines that rebuild it as ComponentEntity,
 * PipeEntity and Connection objects. The base class calls the per-entity methods. This class
 * records each emitted variable name by CAD handle and holds connection labels until the next
 * component takes them. GenerateAdditionalCode then uses the handle map to wire connections to
 * their neighbours, so it must run after every entity has been generated.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.Engine.CommandModel;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.TestDataGeneration;

[CommandRegistration("CreateEntityTestCode", Hidden = true)]
public class CreateEntityTestCodeCommand : CreateTestDataBaseCommand {
    /// <summary>
    /// Maps a CAD handle string to its emitted variable name, such as component1. Add throws if the
    /// same handle is generated twice.
    /// </summary>
    private Dictionary<string, string> _entityNames = new Dictionary<string, string>();
    /// <summary>
    /// Connection labels emitted since the last component call, waiting for that component's
    /// constructor.
    /// </summary>
    private List<string> _createdComponentConnections = new List<string>();

    protected override bool ShowComponentLabel => true;
    protected override bool ShowPipeLabel => true;
    protected override bool ShowConnectionLabel => true;

    protected override HashSet<string> LayerIdsToLabel =>
        new HashSet<string> {"DEND_TW", "DEND_TWW"};

    public override string GenerateCodeForComponent(RohrnetzEntity rohrnetzEntity, string shortLabel,
        IEnumerable<string> connectionShortLabels) {
        // Uses the collected labels, not connectionShortLabels, so a component's connections must
        // be generated just before it. The list is cleared even when the object is not a block
        // reference, which drops those labels.
        var connectionNames = string.Join(", ", _createdComponentConnections.Select(c => "connection" + c));
        _createdComponentConnections.Clear();

        var cadBlockReference = rohrnetzEntity.GetCadObject() as CadBlockReference;

        if ( cadBlockReference == null) {
            return null;
        }

        _entityNames.Add(cadBlockReference.Handle.ToString(), "component" + shortLabel);

        var s =
            $"var component{shortLabel} = new ComponentEntity(\"{cadBlockReference.Handle}\", \"{cadBlockReference.LayerID}\", {GetPointString(cadBlockReference.Position)}, {connectionNames});";
        return s;
    }

    public override string GenerateCodeForPipe(RohrsegmentEntity rohrnetzEntity, string shortLabel) {
        var cadLine = rohrnetzEntity.GetCadObject() as CadLine;

        if ( cadLine == null) {
            return null;
        }

        _entityNames.Add(cadLine.Handle.ToString(), "pipe" + shortLabel);

        var s =
            $"var pipe{shortLabel} = new PipeEntity(\"{cadLine.Handle}\", \"{cadLine.LayerID}\", {GetPointString(cadLine.StartPoint)}, {GetPointString(cadLine.EndPoint)});";
        return s;
    }

    public override string GenerateCodeForConnection(Point3d verbindungsPunkt, Matrix3d matrix, string layerId,
        string shortLabel) {
        _createdComponentConnections.Add(shortLabel);

        return "var connection" + shortLabel + " = new Connection {LayerId = \"" + layerId + "\", Position = " +
               GetPointString(verbindungsPunkt) + "};";
    }

    public override string[] GenerateAdditionalCode() {
        var codeLines = new List<string> {""};

        foreach (var rohrnetzEntity in RohrSegmentEntities.Concat<RohrnetzBaseEntity>(RohrnetzEntities)) {
            var connectionIndex = 0;
            foreach (var pipeworkConnection in rohrnetzEntity.Connections) {
                var connectedEntities = pipeworkConnection.GetConnectedEntities();
                var connectedEntityNames = new List<string>();

                foreach (var connectedEntity in connectedEntities) {
                    // Neighbours with no generated variable are left out of the array.
                    if (_entityNames.ContainsKey(connectedEntity.Handle.ToString())) {
                        connectedEntityNames.Add(_entityNames[connectedEntity.Handle.ToString()]);
                    }
                }

                // For pipe2 whose first connection touches component1, this gives
                // pipe2.Connections[0].ConnectedEntities = new Entity[] {component1}; and the
                // doubled braces produce literal braces. The entity must be in _entityNames or the
                // lookup throws.
                var codeLine =
                    $"{_entityNames[rohrnetzEntity.Handle]}.Connections[{connectionIndex++}].ConnectedEntities = new Entity[] {{{string.Join(",", connectedEntityNames)}}};";
                codeLines.Add(codeLine);
            }
        }

        return codeLines.ToArray();
    }

    private string GetPointString(Point3d point) {
        // Each coordinate is rounded to RoundingDecimals and then formatted through NfInfo. With 3
        // decimals, an X of 1.23456 is written as 1.235.
        var s = "new Point3d(" + System.Math.Round(point.X, RoundingDecimals).ToString(NfInfo) + ", " +
                System.Math.Round(point.Y, RoundingDecimals).ToString(NfInfo) + ", " +
                System.Math.Round(point.Z, RoundingDecimals).ToString(NfInfo) + ")";
        return s;
    }
}
