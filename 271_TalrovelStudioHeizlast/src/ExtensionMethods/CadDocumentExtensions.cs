/*
 * Returns the toolbar view model from the document's Unity container, first loading the document's
 * extensions if that has not happened yet.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Heizlast.ViewModels;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Heizlast.ExtensionMethods
{
    public static class CadDocumentExtensions
    {
        public static HaustechnikToolbarViewModel GetHaustechnikToolbarViewModel(this ICadDocument cadDocument)
        {
            // Hard cast: an ICadDocument that is not a CadDocument throws InvalidCastException.
            var castedCadDocument = (CadDocument)cadDocument;
            if (castedCadDocument.ExtensionsLoaded == false)
            {
                castedCadDocument.LoadCadDocumentExtensions();
            }

            return castedCadDocument.EngineDocument.UnityContainer.Resolve<HaustechnikToolbarViewModel>();
        }
    }
}
