using System.Diagnostics;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.WorkingModel;

/// <summary>
/// One connection point of an entity; ConnectedEntities stays null until neighbours are resolved.
/// </summary>
[DebuggerDisplay("{Id}-{LayerId}")]
public class Connection
{
    public byte Id { get; set; }
    public Point3d Position { get; set; }
    public string LayerId { get; set; }

    /// <summary>
    /// The entities connected to this connection.
    /// </summary>
    public Entity[] ConnectedEntities { get; set; }
}
