namespace Talrovel.Studio.Engine.Resolver
{
    /// <summary>Creates a T from the current container each time it is asked.</summary>
    public class Factory<T> : IFactory<T>
    {
        public T Create() => ServiceLocator.Resolve<T>();
    }
}
