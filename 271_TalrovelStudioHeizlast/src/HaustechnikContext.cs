/*
 * Keeps one shared context that finds the active project's DWG document and its Haustechnik
 * toolbar view model, and keeps one composite message collection pointed at that view model's
 * Heizlast messages. Only reading HaustechnikToolbarViewModel switches the collection, so
 * HeizlastMessages reflects the document last resolved through that property.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.ExtensionMethods;
using Talrovel.Studio.Heizlast.GewerkModel;
using Talrovel.Studio.Heizlast.ViewModels;

namespace Talrovel.Studio.Heizlast
{
    public class HaustechnikContext : IHaustechnikContext
    {
        private static HaustechnikContext _instance;

        private readonly CompositeMessageCollection _heizlastMessage = new CompositeMessageCollection();

        private HaustechnikContext()
        {
        }

        /// <summary>
        /// The constructor is private, so the instance is created here on first access.
        /// </summary>
        public static HaustechnikContext Instance => _instance ?? (_instance = new HaustechnikContext());

        public CadDocument ActiveDocument =>
            StudioEngine.Projects.ActiveProject?.ActiveDocument is IDwgDocument ? (StudioEngine.Projects.ActiveProject?.ActiveDocument as IDwgDocument).CadDocument : null;

        public GewerkViewModelAlt AktivesGewerkViewModelAlt => HaustechnikToolbarViewModel?.AktivesGewerkViewModelAlt;

        public HaustechnikToolbarViewModel HaustechnikToolbarViewModel
        {
            get
            {
                // Null when no DWG document is active or its extensions are not loaded, so callers
                // must check the result.
                if (ActiveDocument == null || !ActiveDocument.ExtensionsLoaded) return null;

                var haustechnikToolbarViewModel = ActiveDocument.GetHaustechnikToolbarViewModel();

                // When the document's collection is not yet held, the old one is cleared first, so
                // the composite never mixes messages from two documents.
                if (!_heizlastMessage.Contains(haustechnikToolbarViewModel.HeizlastMessages))
                {
                    _heizlastMessage.Clear();
                    _heizlastMessage.AddMessageCollection(haustechnikToolbarViewModel.HeizlastMessages);
                }

                return haustechnikToolbarViewModel;
            }
        }


        public IEnumerable<IMessage> HeizlastMessages => _heizlastMessage;
    }
}
