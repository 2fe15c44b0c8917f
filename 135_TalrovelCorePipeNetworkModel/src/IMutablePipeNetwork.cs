/*
 * Write access to a pipe network. It covers adding components and connecting them to nodes,
 * creating nodes and changing their medium, and removing components and unused nodes. It also
 * covers copying or clearing the whole network and storing calculation results by type. Changes to
 * components are reported through BauteilPropertyChanged.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Windows.Media.Media3D;

namespace Talrovel.Core.PipeNetwork.Model
{
    public interface IMutablePipeNetwork : IPipeNetwork
    {
        /// <summary>
        /// The three AddObject overloads differ only in how the nodes to connect are given: by id,
        /// by position with medium, or as node objects.
        /// </summary>
        void AddObject(RohrnetzBauteil objectToAdd, params string[] nodeIds);

        void AddObject(RohrnetzBauteil objectToAdd, params PointWithMedium[] pointsWithMedium);

        void AddObject(RohrnetzBauteil objectToAdd, NetworkNode[] nodesToConnect);

        NetworkNode CreateNode(string nodeId, Point3D position, Medium medium);

        void ChangeMediumOfNode(NetworkNode node, Medium neuesMedium);

        void RemoveBauteil(IRohrnetzBauteil objectToDelete);
        void RemoveBauteil(string objectId);

        bool TryConnectMediaNodesAtPosition(Point3D anbindePunkt, Medium medium1, Medium medium2);

        /// <summary>
        /// Wird ausgelöst, wenn ein Bauteil verändert wird.
        /// </summary>
        event EventHandler<NetworkEventArgs> BauteilPropertyChanged;

        void DeleteUnusedNodes();

        void Clear();

        void CopyFrom(PipeNetworkBase source);

        void AddErgebnis<T>(T ergebnisToAdd) where T : INetzwerkErgebnis;

        void ClearErgebnis<T>() where T : INetzwerkErgebnis;
    }
}
