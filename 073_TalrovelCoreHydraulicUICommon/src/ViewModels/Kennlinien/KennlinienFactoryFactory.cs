namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;

using JetBrains.Annotations;
using System;
using System.Collections.Generic;

public static class KennlinienFactoryFactory
{
    /// <summary>
    /// Kept in registration order; the first functor that returns a non-null factory wins. The list
    /// is static and shared process-wide.
    /// </summary>
    private static readonly List<Func<IKennlinienDependencies, IKennlinienViewModelFactory>> _factories = [];

    /// <summary>
    /// Über den Funktor kann für ein bestimmtes Abhängigkeitsmuster (<see cref="IKennlinienDependencies"/>)
    /// die Factory <see cref="IKennlinienViewModelFactory"/> zugeordnet werden.
    /// Und zwar so, dass bei Aufruf des Funktors <b>null</b> geliefert wird,
    /// wenn das Argument des Funktors (das die Abhängigkeiten liefern wird)
    /// nicht unterstützt wird - und ansonsten eine Instanz jener Factory.
    /// Eine Registrierung einer Funktion, die immer eine Factory liefert, ist möglich...
    /// (muss man aber nicht machen).
    /// </summary>
    public static void Register(
        Func<IKennlinienDependencies, IKennlinienViewModelFactory> kennlinienViewModelFactoryFunc)
        => _factories.Add(kennlinienViewModelFactoryFunc);


    /// <returns>
    /// Liefert die Factory, die zu den angegebenen <see cref="IKennlinienDependencies"/> passt.
    /// Es wird aber <b>null</b> geliefert, wenn dafür keine Factory vorhanden ist.
    /// </returns>
    [CanBeNull]
    public static IKennlinienViewModelFactory TryCreateFactory(IKennlinienDependencies kennlinienDependencies)
    {
        // den ersten Treffer nehmen
        foreach (var funktor in _factories)
        {
            // A functor returns null to signal that it does not support these dependencies.
            var kennlinienViewSupplier = funktor.Invoke(kennlinienDependencies);
            if (kennlinienViewSupplier != null)
            {
                return kennlinienViewSupplier;
            }
        }

        // Also reached when nothing has been registered.
        return null;
    }
}
