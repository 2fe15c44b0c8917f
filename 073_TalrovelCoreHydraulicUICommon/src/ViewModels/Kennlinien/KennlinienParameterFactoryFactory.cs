using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien
{
  /// <summary>
  /// Factory factory to add a KennlinienParameterFactory.
  /// </summary>
  public static class KennlinienParameterFactoryFactory
  {
    /// <summary>
    /// Add a KennlinienParameterFactory creation function to the list.
    /// </summary>
    /// <param name="kennlinienViewModelFactoryFunc">The creation function which returns the KennlinienParameterFactory.</param>
    public static void Register(Func<IKennlinienDependencies, IKennlinienParameterFactory> kennlinienViewModelFactoryFunc)
    {
      // Registration order matters: the first function returning non-null wins.
      _factories.Add(kennlinienViewModelFactoryFunc);
    }

    /// <summary>
    /// Private list with the creation functions.
    /// </summary>
    private static List<Func<IKennlinienDependencies, IKennlinienParameterFactory>>
      _factories = new List<Func<IKennlinienDependencies, IKennlinienParameterFactory>>();

    /// <summary>
    /// Try to create the factory from a factory function.
    /// </summary>
    /// <param name="kennlinienDependencies">The ViewModelDependencies</param>
    /// <returns>The factory (or null)</returns>
    public static IKennlinienParameterFactory TryCreateFactory(IKennlinienDependencies kennlinienDependencies)
    {
      // Each function is called in registration order until one accepts the dependencies; null
      // when none does or none are registered.
      foreach (var factory in _factories)
      {
        var p = factory(kennlinienDependencies);
        if (p != null)
        {
          return p;
        }
      }

      return null;
    }
  }
}
