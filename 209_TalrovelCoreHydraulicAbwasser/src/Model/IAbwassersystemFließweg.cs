/*
 * A wastewater flow path that also knows which system it belongs to.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    public interface IAbwassersystemFließweg : IAbwasserFließweg
    {
        IAbwassersystem Abwassersystem { get; }
    }

}
