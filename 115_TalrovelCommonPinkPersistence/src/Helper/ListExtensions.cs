namespace Talrovel.Common.PinkPersistence.Helper
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Helferfunktionalitäten für Listen-Objekte.
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// Erstellt ein Array aus der angegebenen Liste.
        /// </summary>
        /// <typeparam name="T">Items-Typ des zu erstellenden Arrays.</typeparam>
        /// <param name="list">Liste aus welcher das Array erstellt werden soll.</param>
        /// <returns>Ein Array vom Typ T.</returns>
        public static T[] ConvertToArray<T>(this IList list)
        {
            // Cast throws if any element is not of type T.
            return list.Cast<T>().ToArray();
        }

        /// <summary>
        /// Erstellt ein Array aus der angegebenen Liste.
        /// </summary>
        /// <param name="list">Liste aus welcher das Array erstellt werden soll.</param>
        /// <param name="elementType">Items-Typ des zu erstellenden Arrays.</param>
        /// <returns>Ein Array des angegebenen Array-Typens.</returns>
        public static Array ConvertToArray(this IList list, Type elementType)
        {
            // Finds the generic overload by its single IList parameter so the element type can be
            // chosen at run time.
            var method = typeof(ListExtensions).GetMethod("ConvertToArray", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(IList) }, null);
            var castMethod = method.MakeGenericMethod(elementType);
            // Invoke wraps an exception thrown by the cast in a TargetInvocationException.
            return (Array)castMethod.Invoke(null, new object[] { list });
        }
    }
}
