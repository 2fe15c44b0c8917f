using System;

namespace Talrovel.Api.Upw
{
    /// <summary>
    /// A component of the exchange network: its id, the symbol it is drawn with, the medium, its
    /// connections and its data block.
    /// </summary>
    [Serializable]
    public class UpwComponent
    {
        public UpwComponent(string id, string symbolId, UpwMedium medium, UpwConnection[] connections, byte[] data)
        {
            Id = id;
            SymbolId = symbolId;
            Medium = medium;
            Connections = connections;
            Data = data;
        }

        public string Id { get; }

        public string SymbolId { get; }

        public UpwMedium Medium { get; }

        public UpwConnection[] Connections { get; }

        public byte[] Data { get; private set; }

        /// <summary>Replaces the component's data, e.g. after the calculation updated it.</summary>
        public void SetData(byte[] data) => Data = data;
    }
}
