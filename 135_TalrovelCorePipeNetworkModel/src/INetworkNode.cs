/*
 * Read contract for a node of the pipe network: the connections meeting there, the installable
 * parts behind them, its identity and an optional position.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Windows.Media.Media3D;

namespace Talrovel.Core.PipeNetwork.Model
{
    /// <summary>
    /// Repräsentiert einen Knoten eines Rohrnetzes.
    /// </summary>
    public interface INetworkNode
    {
        IEnumerable<Einbauteil> AngeschlosseneEinbauteile { get; }

        /// <summary>
        /// Enthält die <see cref="Anschluss"/>-Instanzen, die mit diesem <see cref="INetworkNode"/> verbunden sind.
        /// </summary>
        IEnumerable<Anschluss> Anschlüsse { get; }

        string Name { get; set; }
        string NodeId { get; }
        /// <summary>
        /// Nullable; RohrnetzBauteil.GetAnschlussPosition passes a missing position on as null.
        /// </summary>
        Point3D? Position { get; set; }
        string ToString();
    }
}
