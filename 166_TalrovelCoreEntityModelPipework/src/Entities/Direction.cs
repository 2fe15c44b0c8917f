namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    /// <summary>
    /// The direction of a connection endpoint (and in short also of a connector, a building component instance etc.) within a connection network, 
    /// indicates in basically which direction the flow of a medium could go
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Output == material could flow out of the connector/bauteil
        /// </summary>
        Output,
        /// <summary>
        /// Input == material could flow into the connector/bauteil
        /// </summary>
        Input,
        /// <summary>
        /// Neutral == bauteil behaves in terms of pressure, and therefore could connect input/input or output/output... 
        /// this should not be used for connectors
        /// </summary>
        Neutral
    }
}
