/*
 * Read-only view of a pipe network: its components and nodes, lookup of components by object id
 * and of nodes by id or position, and access to calculation results by their type.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace Talrovel.Core.PipeNetwork.Model
{
    public interface IPipeNetwork
    {

        IEnumerable<RohrnetzBauteil> Bauteile { get; }
        IEnumerable<NetworkNode> Nodes { get; }


        NetworkNode GetNode(string nodeId);
        /// <summary>
        /// Several nodes can share one position, so a sequence is returned.
        /// </summary>
        IEnumerable<NetworkNode> GetNodesAnGleicherPosition(Point3D position);
        RohrnetzBauteil GetBauteil(string objectId);

        RohrnetzBauteil TryGetBauteil(string objectId);
        T GetBauteil<T>(string objectId) where T : class, IRohrnetzBauteil;

        T GetErgebnis<T>() where T : INetzwerkErgebnis;
        bool TryGetErgebnis<T>(out T ergebnis) where T : INetzwerkErgebnis;
        IEnumerable<INetzwerkErgebnis> NetzwerkErgebnisse { get; }
        bool IsNetworkSourceSchematicDrawing { get; }
    }
}
