/*
 * Keeps a process-wide list of factory functions that try to build a setting-list provider for a
 * design result. TryCreateFactory asks each function in registration order and returns the first
 * provider that is not null, so earlier registrations take precedence.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.Einstellliste
{
    public static class EinstelllistenProviderFactory
    {
        public static void Register(Func<IAuslegungsErgebnis, IEinstellListeProvider> einstelllistenProviderFactory)
        {
            // Duplicates are not checked, so a delegate registered twice is asked twice.
            _factories.Add(einstelllistenProviderFactory);
        }

        public static IEinstellListeProvider TryCreateFactory(IAuslegungsErgebnis auslegungsErgebnis)
        {
            foreach (var factory in _factories)
            {
                var provider = factory(auslegungsErgebnis);

                if (provider != null) return provider;
            }

            // Null is returned when nothing has been registered or every factory declined the
            // result.
            return null;
        }

        private static readonly List<Func<IAuslegungsErgebnis, IEinstellListeProvider>> _factories = new List<Func<IAuslegungsErgebnis, IEinstellListeProvider>>();
    }
}
