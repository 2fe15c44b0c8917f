/*
 * Presents a heating distributor in the property grid: a Kv value picker, the design-case pressure
 * loss and the product's content volume. OnSetModel builds the picker. It reads the user Kv value
 * in Merkmale before the product's, and it writes or clears only the user value. Pressure loss
 * comes from the representative segment chosen by GetRepräsentantVonVerteiler and the fluid of the
 * design operating case. KvWertEditorFunctions is injected through the property grid dependency
 * attribute and must be set before the picker's setter or dialog is used.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.WPF.Attributes;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Verteiler;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Nicht in Talrovel.Core.Hydraulic.UI.Fluid, weil wir andernfalls einen Zirkeldepedenz bekommen (da die Property Grid Meta Daten Provider
    /// den ViewmModels zugeordnet werden).
    /// </summary>
    public class HeizungsVerteilerEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        [TalrovelPropertyGridDependency]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        /// <summary>
        /// The cast throws InvalidCastException if the base model is not a HeizungsVerteiler.
        /// </summary>
        public new HeizungsVerteiler Model { get { return (HeizungsVerteiler) base.Model; } }

        public HeizungsVerteilerMerkmale Merkmale { get { return Model.Merkmale; } }

        [Display(Name = "Kv-Wert (m³/h)", GroupName = "Druckverlust", Order = 3)]
        [NichtBeschriftbar]
        public PickerViewModel KvsWert { get; set; }

        [Display(Name = "Kv-Wert")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringMitEinheit = "{0:MH2}m³/h")]
        public KvWert? KvWert { get { return Merkmale.KvWert ?? Model.Produkt?.KvWert; } }

        protected override void OnSetModel()
        {
            base.OnSetModel();
            // The choice list is empty, so a value comes only from typed text or the calculation
            // dialog. Setting null removes the user value, which lets the product's Kv value show
            // again. The dialog starts from the same value that is shown.
            KvsWert = new PickerViewModelMitAuswahlEditor<string, BauteilMitDatanormInfosPropertyEditorViewModel>(
                        () => Enumerable.Empty<string>(),
                        () =>
                        {
                            var kvWert = Merkmale.KvWert ?? Model.Produkt?.KvWert;
                            // When neither source has a value, the picker shows nothing.
                            return kvWert.HasValue ? String.Format("{0:MH}", kvWert) : null;
                        },
                        value => Merkmale.KvWert = value == null ? (KvWert?) null : KvWertEditorFunctions.GetKvWertFromStringInM3PerHour(value),
                        () => Merkmale.KvWert != null,
                        (selectedItem, viewModels) => KvWertEditorFunctions.ShowKvWertBerechnungDialog(Merkmale.KvWert ?? Model.Produkt?.KvWert),
                        () => true,
                        istNurEinWertAuswählbar: true);
        }

        protected override void OnProduktChanged()
        {
            // Cleared before the base handler runs, so the new product's Kv value applies instead
            // of one entered for the old product.
            Merkmale.KvWert = null;
            base.OnProduktChanged();
        }

        [Display(Name = "Druckverlust", GroupName = "Druckverlust", Order = 5)]
        [NichtBeschriftbar]
        [PropertyFormat(FormatStringMitEinheit = "{0:HP1} hPa")]
        [IstErgebnisProperty]
        public DruckVerlust? DruckverlustPropertyEditor { get { return GetDruckverlustImAuslegungsFall(true); } }

        [Display(Name = "Druckverlust")]
        [IstErgebnisProperty]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringMitEinheit = "{0:HP1} hPa")]
        public virtual DruckVerlust? DruckVerlust { get { return GetDruckverlustImAuslegungsFall(false); } }


        protected virtual DruckVerlust? GetDruckverlustImAuslegungsFall(bool istDruckVerlustFürPropertyGrid)
        {
            Teilstrecke teilstrecke;
            // Throws InvalidOperationException when no segment qualifies, so both pressure-loss
            // properties can throw in that case.
            var einbauteil = Model.GetRepräsentantVonVerteiler(base.TryGetTeilstreckeVonEinbauteil, out teilstrecke);
            // Without a pipe run, or with a run that has no pipe, no loss is reported.
            if (teilstrecke == null || teilstrecke.Rohr == null) return null;

            var betriebsFall = teilstrecke.AuslegungsFall;
            
            // The loss is computed for the representative segment with the fluid stored in the
            // heating data of the run's design case.
            var druckverlust = betriebsFall.BerechneDruckverlust(betriebsFall.GetHeizungsDaten().Fluid, einbauteil);
            return druckverlust;
        }

        [Display(Name = "Inhalt (l)", GroupName = "Produktdaten", Order = 112)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual Volumen? Inhalt
        {
            get
            {
                // Content is read only from the product, so the field stays empty until a product
                // is chosen.
                IVerteiler produkt = Model.Produkt;
                if (produkt == null) return null;

                return produkt.GetInhalt();
            }
        }
    }
}
