namespace Talrovel.Api.Upw.Ui.Contracts
{
    /// <summary>
    /// Pairs a connection of a UPW component with the position of the symbol connection of the same id, taken
    /// relative to the symbol's first matched connection.
    /// </summary>
    internal class ConnectionMapping
    {
        public ConnectionMapping(UpwConnection upwConnection, Point3D blockPosition)
        {
            UpwConnection = upwConnection;
            BlockPosition = blockPosition;
        }

        public Point3D BlockPosition { get; }

        public UpwConnection UpwConnection { get; }
    }
}
