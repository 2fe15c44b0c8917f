/*
 * Keeps a process-wide list of view model factories and asks them in registration order, returning
 * the first non-null view model.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer
{
    public static class NetworkExplorerViewModelFactory
    {
        /// <summary>
        /// Static, so registrations last for the whole process and are shared by all callers.
        /// </summary>
        private static readonly List<Func<TeilstreckenModell, IAuslegungsErgebnis, NetworkExplorerViewModel>> Factories
            = new List<Func<TeilstreckenModell, IAuslegungsErgebnis, NetworkExplorerViewModel>>();

        public static void Register(Func<TeilstreckenModell, IAuslegungsErgebnis, NetworkExplorerViewModel> viewModelFactory)
        {
            Factories.Add(viewModelFactory);
        }

        /// <summary>
        /// A factory declines by returning null. When every factory declines, or none is
        /// registered, the result is null.
        /// </summary>
        public static NetworkExplorerViewModel TryCreateNetworkExplorerViewModel(TeilstreckenModell teilstreckenModell, IAuslegungsErgebnis auslegungsErgebnis)
        {
            foreach (var factory in Factories)
            {
                var viewModel = factory(teilstreckenModell, auslegungsErgebnis);
                if (viewModel != null)
                    return viewModel;
            }

            return null;
        }
    }
}
