namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    /// <summary>
    /// A flow path of a gravity drainage system.
    /// </summary>
    public interface IFreispiegelFließweg : IAbwassersystemFließweg
    {
    }
}
