/*
 * Edits the connection values of an AnschlussteilRw in the property grid: an Anschlusswert that
 * falls back to the product's Du, a read-only minimum nominal width and an optional pump flow.
 * Each editable value has IsUserValue, IsEnabled and IsExternalValue companions derived from
 * Merkmale. IsEnabled is false whenever the external flag is set.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Ui.PropertyGrids.Attributes;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class AnschlussteilRwEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        protected AnschlussteilRw AnschlussteilRw => (AnschlussteilRw)Model;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AnschlussteilRwEditorViewModel_AnschlusswertCurrentValue_Anschlusswert),
         GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 20)]
        public Volumenstrom? AnschlusswertCurrentValue
        {
            // An explicit value wins. Otherwise the getter uses the Du of the product found
            // through ProductData, or null when no product is found.
            get => AnschlussteilRw.Merkmale.FestgelegterAnschlusswert ?? AnschlussteilRw.TryGetProdukt(ProductData)?.Du;
            set
            {
                // Clamps the value to 0.01–1000 l/s, so 1500 becomes 1000. Null stays null, which
                // clears the explicit value and restores the product's Du.
                Volumenstrom? validValue = value < Volumenstrom.FromLtrProSek(0.01) ? Volumenstrom.FromLtrProSek(0.01) :
                                             value > Volumenstrom.FromLtrProSek(1000) ? Volumenstrom.FromLtrProSek(1000) : value;

                AnschlussteilRw.Merkmale.FestgelegterAnschlusswert = validValue;
                OnSetProperty(nameof(AnschlusswertCurrentValue), false);
            }
        }


        public bool AnschlusswertIsUserValue => AnschlussteilRw.Merkmale.FestgelegterAnschlusswert.HasValue;

        public bool AnschlusswertIsEnabled => !AnschlusswertIsExternalValue;

        // ReadOnly für alle AWs, die Anschlusswert des Produkt verwenden
        public bool AnschlusswertIsExternalValue => AnschlussteilRw.Merkmale.AnschlusswertIstExternerWert;

        [IstErgebnisProperty]
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AbwasserStopfenEditorViewModel_MindestNennweite),
           GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 40)]
        public int MindestNennweite => AnschlussteilRw.MindestAnschlussNennweite;

        [Display(Name = nameof(Resources.AnschlussteilRwEditorViewModel_PumpenVolumenstromCurrentValue_Pumpenvolumenstrom), ResourceType = typeof(Resources),
          GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 22)]
        [IstEingabeOptional]
        public Volumenstrom? PumpenVolumenstromCurrentValue
        {
            get => AnschlussteilRw.Merkmale.PumpenVolumenstrom;
            set
            {
                // After the value is stored, ZeichnungsErfassungsAnforderung is invoked, so that
                // dependency must be set before any edit.
                AnschlussteilRw.Merkmale.PumpenVolumenstrom = value;
                OnSetProperty(nameof(PumpenVolumenstromCurrentValue), false);
                ZeichnungsErfassungsAnforderung();
            }
        }


        public bool PumpenVolumenstromIsUserValue => AnschlussteilRw.Merkmale.PumpenVolumenstrom.HasValue;

        public bool PumpenVolumenstromIsEnabled => !PumpenVolumenstromIsExternalValue;

        public bool PumpenVolumenstromIsExternalValue => AnschlussteilRw.Merkmale.PumpenVolumenstromIstExternerWert;
    }
}
