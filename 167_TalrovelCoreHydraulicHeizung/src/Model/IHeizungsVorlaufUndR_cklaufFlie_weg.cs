namespace Talrovel.Core.Hydraulic.Heizung.Model
{
    /// <summary>
    /// A heating flow path in supply direction, from the generator to a consumer.
    /// </summary>
    public interface IHeizungsVorlaufFließweg : IHeizungsFließweg
    {
    }

    /// <summary>
    /// A heating flow path in return direction, from a consumer back to the generator.
    /// </summary>
    public interface IHeizungsRücklaufFließweg : IHeizungsFließweg
    {
    }
}
