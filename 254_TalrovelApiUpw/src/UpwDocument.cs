using System;

namespace Talrovel.Api.Upw
{
    /// <summary>
    /// The pipe network exchanged between the drawing and the calculation: its components and rooms,
    /// and the version (symbol set) its symbol and connection ids belong to.
    /// </summary>
    [Serializable]
    public class UpwDocument
    {
        public UpwDocument(UpwComponent[] components, string name = null, string version = null, UpwRoom[] rooms = null)
        {
            Components = components;
            Name = name;
            Version = version;
            Rooms = rooms;
        }

        public UpwComponent[] Components { get; }

        public string Name { get; }

        public string Version { get; }

        public UpwRoom[] Rooms { get; }
    }
}
