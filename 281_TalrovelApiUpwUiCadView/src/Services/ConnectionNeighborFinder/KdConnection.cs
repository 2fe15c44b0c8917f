/*
 * Holds one pipe connection for nearest-neighbour searches, copying its position into X, Y and Z
 * and exposing them by axis index. Identity rests only on UniqueId, which drives equality, hashing
 * and self-exclusion when the neighbour lists are filled. A search fills Neighbors and
 * OtherKdConnections, and MediumSearchable joins both. The medium and the connected flag can still
 * change afterwards.
 */
namespace Talrovel.Api.Upw.Ui.CadView.Services.ConnectionNeighborFinder;

/// <summary>
/// Represents a 3D point in space with X, Y, and Z coordinates.
/// </summary>
public class KdConnection
{
    public readonly UpwConnection UpwConnection;
    public readonly int Index;
    public readonly int UniqueId;
    public double X;
    public double Y;
    public double Z;
    public UpwComponent UpwComponent { get; set; }
    private readonly List<KdConnection> _neighbors;
    private List<KdConnection> _otherKdConnections;
    private string? _medium;
    private bool _isConnected;
    public KdConnection(
        int uniqueId,
        UpwConnection upwConnection,
        string? medium,
        int index)
    {
        UniqueId = uniqueId;
        UpwConnection = upwConnection;
        _medium = medium;
        Index = index;
        var pos = upwConnection.Position;
        _neighbors = new List<KdConnection>();
        _otherKdConnections = new List<KdConnection>();
        X = pos.X;
        Y = pos.Y;
        Z = pos.Z;

        _isConnected = false;
    }

    /// <summary>
    /// Gives axis-indexed access so a search can step through dimensions by number. Any value other
    /// than 0, 1 or 2 throws ArgumentException.
    /// </summary>
    public double GetCoordinate(int dimension)
    {
        return dimension switch
        {
            0 => X,
            1 => Y,
            2 => Z,
            _ => throw new ArgumentException("Dimension must be 0, 1, or 2."),
        };
    }
    public bool IsConnected => _isConnected;
    public string? Medium => _medium;
    public IReadOnlyList<KdConnection> Neighbors => _neighbors;
    public IReadOnlyList<KdConnection> OtherKdConnections => _otherKdConnections;
    /// <summary>
    /// Builds a new list on every call, with neighbours first, and a connection that is in both
    /// lists appears twice.
    /// </summary>
    public IReadOnlyList<KdConnection> MediumSearchable => _neighbors.Concat(_otherKdConnections).ToList().AsReadOnly();
    public void SetConnected()
    {
        _isConnected = true;
    }
    public void SetMedium(string? medium)
    {
        _medium = medium;
    }
    /// <summary>
    /// Appends, so repeated calls accumulate, while SetOtherKdConnections replaces its list. Both
    /// skip any entry that has this UniqueId.
    /// </summary>
    public void SetNeighbors(List<KdConnection> neighbors)
    {
        foreach (var neighbor in neighbors)
        {
            if (!neighbor.Equals(this))
            {
                _neighbors.Add(neighbor);
            }
        }
    }
    public void SetOtherKdConnections(List<KdConnection> otherKdConnections)
    {
        _otherKdConnections = new List<KdConnection>();
        foreach (var otherKdConnection in otherKdConnections)
        {
            if (!otherKdConnection.Equals(this))
            {
                _otherKdConnections.Add(otherKdConnection);
            }
        }
    }

    /// <summary>
    /// Squared distance keeps the same ordering as true distance without a square root: (0,0,0) to
    /// (1,2,2) gives 9.
    /// </summary>
    public double DistanceSquared(KdConnection other)
    {
        return Math.Pow(X - other.X, 2) + Math.Pow(Y - other.Y, 2) + Math.Pow(Z - other.Z, 2);
    }

    public override string ToString()
    {
        return $"({X}, {Y}, {Z})";
    }

    // Equality comparison
    public override bool Equals(object obj) => Equals(obj as KdConnection);
    /// <summary>
    /// Two instances with the same UniqueId count as equal even if their positions or media differ.
    /// </summary>
    public bool Equals(KdConnection? other)
    {
        if (other is null) return false;
        return UniqueId == other.UniqueId;
    }
    public override int GetHashCode() => UniqueId;

}
