namespace Talrovel.Core.Hydraulic.Heizung.Model
{
    /// <summary>
    /// A heating flow path in supply direction, from the generator to a consumer.
    /// </summary>
    public interface IHeizungsVorlaufFließweg : IHeizungsFließweg
    {
    }

    /// <summary>
    /// A heating flow path in return direction, from a consumer back to the generator: the path
    /// that collects the flow of a circulation back to its source.
    /// </summary>
    public interface IHeizungsRücklaufFließweg : IHeizungsFließweg, Talrovel.Core.Hydraulic.Fluid.Contracts.IFluidSammelFließweg
    {
    }
}
