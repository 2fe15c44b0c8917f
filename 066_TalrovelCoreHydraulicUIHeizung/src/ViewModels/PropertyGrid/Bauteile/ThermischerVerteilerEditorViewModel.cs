/*
 * Edits a thermal distributor in a property grid through a Kv-value picker, and shows read-only
 * results for pressure loss and water content. The picker reads and writes Merkmale.KvWert through
 * lambdas set up in OnSetModel, and a product change clears that value. Pressure loss is computed
 * for the Teilstrecke that holds the distributor's representative, using the fluid of that
 * Teilstrecke's design case.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class ThermischerVerteilerEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        #region Properties

        [TalrovelPropertyGridDependency]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        public new ThermischerVerteiler Model => (ThermischerVerteiler)base.Model;

        public ThermischerVerteilerMerkmale Merkmale => Model.Merkmale;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_KvWert), GroupName = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust), Order = 3)]
        public KvsWertPickerViewModel KvsWert { get; set; }

        #endregion

        protected override void OnSetModel()
        {
            base.OnSetModel();

            // Created after base.OnSetModel so the lambdas, which read Merkmale on each call,
            // refer to the newly set model. The dialog comes from the injected
            // KvWertEditorFunctions.
            KvsWert = KvsWertPickerViewModel.Create(getKvWert: () => Merkmale.KvWert,
                                                    setKvWert: value => Merkmale.KvWert = value,
                                                    showKvWertBerechnungsDialog: s => KvWertEditorFunctions.ShowKvWertBerechnungDialog(s));
        }

        protected override void OnProduktChanged()
        {
            // The Kv value is reset before the base handling runs, so that handling already sees
            // no Kv value left over from the previous product.
            Merkmale.KvWert = null;
            base.OnProduktChanged();
        }

        #region Ergebnisse

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust), GroupName = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust), Order = 5)]
        [IstErgebnisProperty]
        public DruckVerlust? DruckverlustPropertyEditor => GetDruckverlustImAuslegungsFall(true);

        protected virtual DruckVerlust? GetDruckverlustImAuslegungsFall(bool istDruckVerlustFürPropertyGrid)
        {
            // Finds the component that stands for the distributor. The out parameter returns the
            // Teilstrecke that contains it.
            var repräsentant = Model.GetRepräsentantVonVerteiler(TryGetTeilstreckeVonEinbauteil, out var teilstrecke);

            // Without a Teilstrecke, or without a pipe on it, there is nothing to compute, and the
            // result stays null.
            if (teilstrecke == null || teilstrecke.Rohr == null)
            {
                return null;
            }

            // Ausschlaggebend ist die Teilstrecke, in der das Bauteil liegt.
            return teilstrecke.AuslegungsFall.BerechneDruckverlust(teilstrecke.AuslegungsFall.GetHeizungsDaten().Fluid, repräsentant);
            
        }

        [Display(Name = nameof(Resources.ThermischerVerteilerEditorViewModel_Inhalt), ResourceType = typeof(Resources), GroupName = nameof(Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten), Order = 112)]
        [System.ComponentModel.ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual Volumen? Inhalt
        {
            get
            {
                // Null when no product is assigned; otherwise the content reported by the product.
                return Model.Produkt?.GetInhalt();
            }
        }
        #endregion
    }
}
