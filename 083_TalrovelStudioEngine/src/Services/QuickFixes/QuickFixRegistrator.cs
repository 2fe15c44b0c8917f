/*
 * Finds quick-fix types by reflection and registers a factory for each one with the repository.
 * Only assemblies carrying TalrovelAssemblyAttribute are scanned, and only types assignable to
 * IQuickFix that carry ApplyQuickfixToAttribute are kept. A type with several such attributes is
 * registered once per attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Talrovel.Common.UiServices.Messages;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Engine.Services.QuickFixes
{
    public class QuickFixRegistrator
    {
        public static void RegisterQuickfixes(QuickFixRepository quickFixRepository, IEnumerable<Assembly> assemblies = null)
        {
            // With no assemblies given, every assembly loaded in the current AppDomain is scanned.
            // Results are ordered by the attribute's target type name.
            var quickfixes = (from assembly in assemblies ?? AppDomain.CurrentDomain.GetAssemblies()
                              where assembly.GetCustomAttributes<TalrovelAssemblyAttribute>().Any()
                              from type in assembly.GetTypes()
                              where typeof(IQuickFix).IsAssignableFrom(type)
                              from attribute in type.GetCustomAttributes<ApplyQuickfixToAttribute>()
                              orderby attribute.ObjectType.Name
                              select new { type, attribute })
                .Select(a => new QuickfixRegistration { QuickfixType = a.type, ExceptionType = a.attribute.ObjectType })
                .ToArray();

            // Each factory resolves its type through ServiceLocator only when invoked, so a new
            // instance may come back on every call.
            foreach (var registration in quickfixes)
                quickFixRepository.RegisterQuickFixCreator(registration.QuickfixType, () => (IQuickFix)ServiceLocator.Resolve(registration.QuickfixType));
        }
    }

    class QuickfixRegistration
    {
        public Type ExceptionType { get; set; }

        public Type QuickfixType { get; set; }

        public override string ToString()
        {
            return ExceptionType.Name + ": " + QuickfixType.Name;
        }
    }
}
