/*
 * Shows a T-piece's assigned product and the geometry of its two through connections and its
 * branch as read-only texts in a property grid. Each property reads straight from the wrapped
 * model at call time, so the grid always reflects the current model state. The Display attributes
 * supply resource keys for labels and a shared group, and their Order values sort the rows.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class TstückEditorViewModel : BauteilOhneBauteilIdPropertyEditorViewModel
    {
        /// <summary>
        /// This is a direct cast. Every property below assumes Model holds a Tstück, and any other
        /// type fails with InvalidCastException on first read.
        /// </summary>
        private Tstück Tstück => (Tstück)Model;

        /// <summary>
        /// The null-conditional yields a null text when no product is assigned, and the grid shows
        /// an empty result cell.
        /// </summary>
        [IstErgebnisProperty]
        [Display(
            ResourceType = typeof(Resources),
            Name = "FormstückBauteilMitStandardAuslegungEditorViewModel_Produkt_Produkt",
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 1)]
        // ReSharper disable once UnusedMember.Global
        public string Produkt => Tstück.FormStückProdukt?.Beschreibung;

        /// <summary>
        /// Only the geometry is null-guarded. Missing geometry gives null, while a null Anschluss1
        /// itself would throw. Orders 11 to 13 keep the three connections together after the
        /// product.
        /// </summary>
        [IstErgebnisProperty]
        [Display(
            ResourceType = typeof(Resources),
            Name = "TstückEditorViewModel_Anschluss1_Anschluss1",
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 11)]
        [FacetedSearch(Enabled = false)]
        // ReSharper disable once UnusedMember.Global
        public string Anschluss1 => Tstück.Anschluss1.GeometrieDaten?.ToString();

        [IstErgebnisProperty]
        [Display(
            ResourceType = typeof(Resources),
            Name = "TstückEditorViewModel_Anschluss2_Anschluss2",
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 12)]
        [FacetedSearch(Enabled = false)]
        // ReSharper disable once UnusedMember.Global
        public string Anschluss2 => Tstück.Anschluss2.GeometrieDaten?.ToString();

        [IstErgebnisProperty]
        [Display(
            ResourceType = typeof(Resources),
            Name = "TstückEditorViewModel_Abzweig_Abzweig",
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 13)]
        [FacetedSearch(Enabled = false)]
        // ReSharper disable once UnusedMember.Global
        public string Abzweig => Tstück.AnschlussAbzweig.GeometrieDaten?.ToString();
    }
}
