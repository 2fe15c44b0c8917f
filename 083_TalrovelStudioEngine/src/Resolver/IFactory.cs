/*
 * Creates instances of T through a single parameterless Create call.
 */
namespace Talrovel.Studio.Engine.Resolver
{
    public interface IFactory<T>
    {
        T Create();
    }
}
