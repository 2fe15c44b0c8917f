using System;

namespace Talrovel.Api.Upw
{
    /// <summary>
    /// A connection point of a component: its id within the symbol, its position and its geodetic height.
    /// </summary>
    [Serializable]
    public class UpwConnection
    {
        public UpwConnection(string id, UpwPosition position, double geoheight)
        {
            Id = id;
            Position = position;
            Geoheight = geoheight;
        }

        public string Id { get; }

        public UpwPosition Position { get; }

        public double Geoheight { get; }
    }
}
