using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme
{
    /// <summary>
    /// The trades register a functor that answers their own <see cref="INennweitenVerteilungDependencies"/>
    /// with their chart view model and any other with null; the first non-null answer wins.
    /// </summary>
    public static class NennweitenVerteilungViewModelFactory
    {
        private static readonly List<Func<INennweitenVerteilungDependencies, INennweitenverteilungViewModel>> _factories = [];

        public static void Register(Func<INennweitenVerteilungDependencies, INennweitenverteilungViewModel> factory)
            => _factories.Add(factory);

        /// <returns>The chart view model of the trade of the dependencies, or null when no trade answers them.</returns>
        [CanBeNull]
        public static INennweitenverteilungViewModel TryCreate(INennweitenVerteilungDependencies nennweitenVerteilungDependencies)
        {
            foreach (var funktor in _factories)
            {
                var viewModel = funktor.Invoke(nennweitenVerteilungDependencies);
                if (viewModel != null)
                    return viewModel;
            }
            return null;
        }
    }
}
