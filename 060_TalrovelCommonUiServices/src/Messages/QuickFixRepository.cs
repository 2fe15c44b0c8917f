/*
 * Keeps a registry that maps target types, read from ApplyQuickfixToAttribute on each quick-fix
 * type, to factories that build quick-fix instances, and turns a message into the fixes that apply
 * to it. RegisterQuickFixCreator fills the shared dictionary, and GetQuickFixes finds nothing
 * until it has run. For a message that carries an exception, registrations are matched against the
 * exception's runtime type; otherwise they are matched against the message's own type. A key
 * matches if it is that type, a base class of it or an interface it implements. Each match is
 * built, checked for applicability, given its default flag and target, and the surviving fixes are
 * ordered by SortId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Common.UiServices.Messages
{
    public interface IQuickFixRepository
    {
        IEnumerable<IQuickFix> GetQuickFixes(IMessage message);
    }

    public class QuickFixRepository : IQuickFixRepository
    {
        /// <summary>
        /// Pairs a fix type with its factory; the fix type alone serves as the identity when
        /// removing duplicates.
        /// </summary>
        private class QuickFixRegistrationInfo
        {
            public QuickFixRegistrationInfo(Type quickFixType, Func<IQuickFix> quickFixCreator)
            {
                QuickFixType = quickFixType;
                QuickFixCreator = quickFixCreator;
            }

            public Type QuickFixType { get; }
            public Func<IQuickFix> QuickFixCreator { get; }

            public override string ToString() => QuickFixType.Name;
        }

        public QuickFixRepository()
        {
        }


        /// <summary>
        /// Files the factory under the ObjectType of every ApplyQuickfixToAttribute on
        /// quickFixType, so a type without the attribute is never registered. If the same fix type
        /// is registered twice for one key, the first factory is kept.
        /// </summary>
        public void RegisterQuickFixCreator(Type quickFixType, Func<IQuickFix> quickFixCreator)
        {
            foreach (var applyQuickfixToAttribute in quickFixType.GetCustomAttributes<ApplyQuickfixToAttribute>().ToArray())
            {
                var objType = applyQuickfixToAttribute.ObjectType;
                if (!_registeredQuickFixes.TryGetValue(objType, out var list))
                {
                    list = new List<QuickFixRegistrationInfo>();
                    _registeredQuickFixes.Add(objType, list);
                }

                if (list.All(i => i.QuickFixType != quickFixType))
                    list.Add(new QuickFixRegistrationInfo(quickFixType, quickFixCreator));
            }
        }

        public IEnumerable<IQuickFix> GetQuickFixes(IMessage message)
        {
            // When an exception is present, only the exception's type is searched and the
            // exception is what each fix inspects. The message type is not consulted even if no
            // fix matches the exception.
            var exception = message.TryGetExceptionOfType<Exception>();
            if (exception != null)
            {
                var exceptionFixes = TryGetQuickFixInfos(exception.GetType());
                if (exceptionFixes.Any())
                {
                    // The first ToArray runs every factory exactly once before nulls are filtered
                    // out. OrderBy is stable, so fixes with equal SortId keep the order
                    // TryGetQuickFixInfos produced.
                    return exceptionFixes
                        .Select(f => TryCreateQuickFix(f, exception, message))
                        .ToArray()
                        .Where(q => q != null)
                        .OrderBy(q => q.SortId)
                        .ToArray();
                }
            }
            else
            {
                var messageFixes = TryGetQuickFixInfos(message.GetType());
                if (messageFixes.Any())
                {
                    return messageFixes
                        .Select(f => TryCreateQuickFix(f, message, message))
                        .ToArray()
                        .Where(q => q != null)
                        .OrderBy(q => q.SortId)
                        .ToArray();
                }
            }

            return new IQuickFix[0];
        }

        /// <summary>
        /// Gathers registrations from every key the given type is assignable to. For example, a fix
        /// filed under Exception is found for an IOException. A fix type reached through two keys
        /// is added once, with the factory from the first key enumerated.
        /// </summary>
        private List<QuickFixRegistrationInfo> TryGetQuickFixInfos(Type type)
        {
            var allFixes = new List<QuickFixRegistrationInfo>();
            foreach (KeyValuePair<Type, List<QuickFixRegistrationInfo>> fixTypes in _registeredQuickFixes)
            {
                if (!fixTypes.Key.IsAssignableFrom(type))
                    continue;
                foreach (var quickFixRegistrationInfo in fixTypes.Value)
                {
                    if (allFixes.All(ri => ri.QuickFixType != quickFixRegistrationInfo.QuickFixType))
                        allFixes.Add(quickFixRegistrationInfo);
                }
            }

            return allFixes;
        }

        /// <summary>
        /// Returns null when the fix reports that it does not apply. Any exception is swallowed and
        /// yields null, whether thrown by the factory or during the later setup.
        /// Message becomes null when the message is not a Message instance.
        /// </summary>
        private IQuickFix TryCreateQuickFix(QuickFixRegistrationInfo info, object errorObject, IMessage message)
        {
            IQuickFix quickFix = null;
            try
            {
                quickFix = info.QuickFixCreator();
                quickFix.Message = message as Message;

                // Message is assigned before this check, so the applicability test can already
                // read it.
                if (!quickFix.IsQuickfixApplicable(errorObject))
                    return null;

                quickFix.SetDefaultFromObject(errorObject);
                quickFix.SetTargetFromObject(errorObject);
            }
            catch (Exception)
            {
                return null;
            }
            return quickFix;
        }

        readonly Dictionary<Type, List<QuickFixRegistrationInfo>> _registeredQuickFixes =
            new Dictionary<Type, List<QuickFixRegistrationInfo>>();
    }

    /// <summary>
    /// AllowMultiple lets one fix target several types. Because Inherited is false, a subclass of a
    /// fix must declare its own attributes to be registered or marked as default.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class ApplyQuickfixToAttribute : Attribute
    {
        public ApplyQuickfixToAttribute(Type objectType, bool isDefault = false)
        {
            IsDefault = isDefault;
            ObjectType = objectType;
        }

        public Type ObjectType { get; }
        public bool IsDefault { get; }
    }
}
