using System;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.Resolver
{
    /// <summary>
    /// Where the engine's classes find their services: the global Unity container of the application and the
    /// current one, which is the active document's child container while a document is active.
    /// </summary>
    public static class ServiceLocator
    {
        private static IUnityContainer _unityContainer;

        public static IUnityContainer GlobalUnityContainer { get; } = new UnityContainer();

        public static IUnityContainer UnityContainer => _unityContainer ?? GlobalUnityContainer;

        public static void SetUnityContainer(IUnityContainer unityContainer)
        {
            _unityContainer = unityContainer;
        }

        public static T Resolve<T>() => UnityContainer.Resolve<T>();

        public static T Resolve<T>(string name) => UnityContainer.Resolve<T>(name);

        public static object Resolve(Type type) => UnityContainer.Resolve(type);

        public static void RegisterType<TFrom, TTo>(string name) where TTo : TFrom
        {
            UnityContainer.RegisterType<TFrom, TTo>(name);
        }

        /// <summary>The registered T, or default(T) when the container has none or cannot build it.</summary>
        public static T TryResolveHack<T>(this IUnityContainer unityContainer)
        {
            try
            {
                return unityContainer.Resolve<T>();
            }
            catch (ResolutionFailedException)
            {
                return default(T);
            }
        }
    }
}
