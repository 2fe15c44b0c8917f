/*
 * Base class for the drawing optimization option pages. Its constructor takes the active document
 * from IProjectServices and copies five sets into ObservableCollections that the derived pages
 * inherit: the drawing's layers, the CadColors definitions and colors, the document's text styles
 * and the CadLineTypes entries. Each list is a one-time snapshot, so a layer or text style added
 * to the document later does not appear until a new view model is built.
 */
using System.Collections.ObjectModel;
using Talrovel.Common.ViewModels;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln;
using Talrovel.Studio.Services;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels
{
    // 086's older CadColor and CadLineType (Talrovel.Studio.CadApi) would hide 184's, which the options and CadColors hold.
    using CadColor = Talrovel.Core.CadApi.CadFormat.CadColor;
    using CadLineType = Talrovel.Core.CadApi.CadFormat.CadLineType;

    public abstract class OptimierungsOptionenViewModel : ViewModelWithModel, IEnableableViewModel
    {
        protected readonly CadDocument CadDocument;

        protected OptimierungsOptionenViewModel(IProjectServices projectServices)
        {
            // Throws InvalidCastException unless the active document is an IDwgDocument, so no
            // page can be built for another kind of document.
            CadDocument = ((IDwgDocument) projectServices.ActiveProject.ActiveDocument).CadDocument;

            AvailableLayers = new ObservableCollection<ICadLayer>();
            foreach (var layer in CadDocument.Drawing.Layers)
            {
                AvailableLayers.Add(layer);
            }

            AvailableColorDefinitions = new ObservableCollection<CadColor>();
            // The typed foreach casts each element to the aliased CadColor, so an element of
            // another type would throw here.
            foreach (CadColor color in CadColors.AllDefinitions())
            {
                AvailableColorDefinitions.Add(color);
            }

            AvailableColors = new ObservableCollection<CadColor>();
            foreach (CadColor color in CadColors.AllColors())
            {
                AvailableColors.Add(color);
            }

            AvailableStyles = new ObservableCollection<CadTextStyle>();
            foreach (CadTextStyle style in CadDocument.TextStyles)
            {
                AvailableStyles.Add(style);
            }

            AvailableLineTypes = new ObservableCollection<CadLineType>();
            foreach (CadLineType lineType in CadLineTypes.All)
            {
                AvailableLineTypes.Add(lineType);
            }

        }
        /// <summary>
        /// These are auto-properties with no change notification: if a list or IsEnabled is
        /// replaced after binding, the view does not see it, while ObservableCollection announces
        /// edits to a list's contents.
        /// </summary>
        public ObservableCollection<CadLineType> AvailableLineTypes { get; set; }

        public ObservableCollection<CadTextStyle> AvailableStyles { get; set; }

        public ObservableCollection<CadColor> AvailableColors { get; set; }

        public ObservableCollection<CadColor> AvailableColorDefinitions { get; set; }

        public ObservableCollection<ICadLayer> AvailableLayers { get; set; }

        public bool IsEnabled { get; set; }
    }
}
