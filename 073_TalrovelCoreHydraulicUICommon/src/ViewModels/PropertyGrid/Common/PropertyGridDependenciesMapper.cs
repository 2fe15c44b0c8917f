/*
 * Copies every property marked with TalrovelPropertyGridDependencyAttribute from a source object
 * onto a target object by reference, matching each source property to the one target property
 * whose type can take its value. CopyPropertyGridDependencyProperties reflects both objects and
 * maps each source property through TryMapProperty. It then checks that no marked target property
 * is left null, unless a null source property of assignable type accounts for it. Two target
 * properties that both accept one source type, or a target left unset, raise
 * InvalidOperationException; a failing setter is rethrown as ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common
{
    /// <summary>
    /// Dieser Mapper basiert auf dem Grundgedanken des AutoMapper, allerdings sehr viel einfacher im Design, da nur die Referenzen
    /// kopiert werden und dabei die Referenz erhalten bleibt (sonst könnte es passieren, dass Objekte unreferenziert sind und
    /// zu Inkonsistenzen in der Referenzverwaltung kommt (insbesondere beim Material, bzw. bei Computed-Properties)
    /// </summary>
    public static class PropertyGridDependenciesMapper
    {
        private static readonly string[] PropertiesToIgnore = {"RefreshController"};
        
        //---
        
        public static void CopyPropertyGridDependencyProperties(object sourceObject, object targetObject)
        {
            // Materialized so the reflection query is not rerun for each loop and filter below.
            var sourcePropInfos = GetTalrovelPropertyGridDependencyProperties(sourceObject).ToArray();
            var targetPropInfos = GetTalrovelPropertyGridDependencyProperties(targetObject).ToArray();
            //Mappe alle Werte, die eine Referenz besitzen
            foreach (var propertyInfo in sourcePropInfos)
            {
                TryMapProperty(sourceObject, propertyInfo, targetObject, targetPropInfos);
            }

            // Evaluated after mapping, so this collects source dependencies whose own value is
            // null and which therefore could not have filled a target.
            var sourcePropInfosNull = sourcePropInfos.Where(pi => pi.GetValue(sourceObject) == null).ToArray();
            
            var targetPropInfoUndDependency = targetPropInfos.Where(pi => pi.GetValue(targetObject) == null).ToList();
            // Nicht gesetzte Ziel-Properties, denen eine leere Quell-Property entspricht, werden nicht beanstandet
            if (targetPropInfoUndDependency.Any())
            {
                // Each null source property excuses at most one still-null target property of a
                // compatible type, the first one in the list. For example, two null targets of one
                // type and a single null source of that type still leave one target to be
                // reported.
                foreach (var sourceProp in sourcePropInfosNull)
                {
                    var targetProps = targetPropInfoUndDependency
                        .Where(tp => tp.PropertyType.IsAssignableFrom(sourceProp.PropertyType))
                        .ToArray();
                    if (targetProps.Any())
                    {
                        targetPropInfoUndDependency.Remove(targetProps.First());
                    }
                }

                // Alle TalrovelPropertyGridDependencyAttribute Properties, die für das TargetObject nicht gesetzt wurden
                if (targetPropInfoUndDependency.Any())
                {
                    throw new InvalidOperationException("Interner Fehler: die folgenden Dependency-Properties des Typs " +
                                                        $"'{targetObject.GetType()}' werden nicht initialisiert: " +
                                                        $"{string.Join(", ", targetPropInfoUndDependency.Select(p => "'" + p.Name + "'"))}");

                }
            }
        }

        public static IEnumerable<PropertyInfo> GetTalrovelPropertyGridDependencyProperties(object objekt)
        {
            // Both public and non-public instance properties count. The attribute lookup passes
            // inherit false, so only an attribute applied directly to the returned property is
            // seen.
            var talrovelPropertyGridDependBinding =
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            return
                objekt.GetType()
                    .GetProperties(talrovelPropertyGridDependBinding)
                    .Where(pi => pi.GetCustomAttribute<TalrovelPropertyGridDependencyAttribute>(false) != null);
        }

        // ----
        
        private static bool TryMapProperty(object sourceObject, PropertyInfo propertyInfo,
            object targetObject, PropertyInfo[] targetProps)
        {
            // Assignability runs from source type to target type, so a target declared as an
            // interface or base type can receive a more derived source value; more than one such
            // target is rejected as ambiguous.
            var newPropInfos = targetProps
                .Where(tp => tp.PropertyType.IsAssignableFrom(propertyInfo.PropertyType)).ToArray();
            if (newPropInfos.Length > 1)
                throw new InvalidOperationException($"Interner Fehler: die Klasse '{targetObject.GetType()}' enthält " +
                                                    $"mehr als ein Property mit dem Attribut " +
                                                    $"'{nameof(TalrovelPropertyGridDependencyAttribute)}' und dem Typ " +
                                                    $"'{propertyInfo.PropertyType}': {string.Join(", ", newPropInfos.Select(p => "'" + p.Name + "'"))}");

            // A source property with no compatible target is skipped without error.
            if (!newPropInfos.Any()) return false;
            var targetProp = newPropInfos.Single();
            try
            {
                targetProp.SetValue(targetObject, propertyInfo.GetValue(sourceObject));
            }
            catch (Exception e)
            {
                throw new ArgumentException($"TryMapProperty: Fehler beim Setzen des Properties '{propertyInfo.Name}' " +
                                            $"von Typ '{targetObject.GetType()}': {e.Message}");
            }

            return true;
        }
    }
}
