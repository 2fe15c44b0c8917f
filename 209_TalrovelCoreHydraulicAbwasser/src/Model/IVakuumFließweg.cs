namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    /// <summary>
    /// A flow path of a vacuum drainage system.
    /// </summary>
    public interface IVakuumFließweg : IAbwassersystemFließweg
    {
    }
}
