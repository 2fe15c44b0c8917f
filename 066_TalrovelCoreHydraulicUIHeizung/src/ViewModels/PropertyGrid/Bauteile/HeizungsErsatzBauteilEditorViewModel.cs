/*
 * Edits a substitute component's Kv value and shows its computed pressure loss. The picker reads a
 * fixed Kv value from the Merkmale and falls back to the selected product's KvsWert. A product
 * change clears the fixed value so that the fallback applies again. The pressure loss is
 * recomputed on every read and is null when the section, its heating data or its volume flow is
 * missing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class HeizungsErsatzBauteilEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        [TalrovelPropertyGridDependency]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        public new HeizungsErsatzBauteil Model => (HeizungsErsatzBauteil)base.Model;

        public HeizungsErsatzBauteilMerkmale Merkmale => Model.Merkmale;

        #region Druckverlust

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_KvWert),
            GroupName = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust), Order = 3)]
        public KvsWertPickerViewModel KvsWert { get; set; }

        protected override void OnSetModel()
        {
            base.OnSetModel();
            // With no fixed value and a product whose KvsWert is 4, the picker shows 4. An entered
            // value is stored as FestgelegterKvWert and takes precedence from then on. No enabled
            // lambda is passed here.
            KvsWert = KvsWertPickerViewModel.Create(
                () => Merkmale.FestgelegterKvWert ?? Model.Produkt?.KvsWert,
                value => Merkmale.FestgelegterKvWert = value,
                s => KvWertEditorFunctions.ShowKvWertBerechnungDialog(s));
        }

        protected override void OnProduktChanged()
        {
            // Cleared before the base call, so whatever the base runs already sees the new
            // product's KvsWert through the picker getter.
            Merkmale.FestgelegterKvWert = null;
            base.OnProduktChanged();
        }

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust),
            GroupName = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust), Order = 5)]
        [IstErgebnisProperty]       
        public DruckVerlust? Druckverlust => TryGetEinbauteilDruckverlust(Model, TryGetTeilstreckeVonBauteil);

        /// <summary>
        /// Returns null at the first missing step: no section, no heating data or no volume flow.
        /// Only then does it compute the loss with the heating data's fluid.
        /// </summary>
        private static DruckVerlust? TryGetEinbauteilDruckverlust(Einbauteil einbauteil, Func<Einbauteil, Teilstrecke> tryGetTeilstreckeVonEinbauteilFunc)
        {
            var teilstrecke = tryGetTeilstreckeVonEinbauteilFunc(einbauteil);
            if (teilstrecke == null)
                return null;
            var teilstreckenErgebnis = teilstrecke.AuslegungsFall.GetHeizungsDaten();
            if (teilstreckenErgebnis?.Volumenstrom == null)
                return null;
            return teilstrecke.AuslegungsFall.BerechneDruckverlust(teilstreckenErgebnis.Fluid, einbauteil);
        }
        #endregion
    }
}
