/*
 * Adds a Kvs value picker to the property grid entry of an apparatus. When reading, the picker
 * returns the fixed Kv value stored on the model if there is one. Otherwise, if a Datanorm link is
 * fixed, it looks up the linked product in the technical data repository and shows that product's
 * Kvs value; with neither, it shows nothing. Writes go straight to the model's fixed Kv value, and
 * a product change discards that value so the next read falls back to product data. Each delegate
 * casts Model when it is called, so the picker follows the current model.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Resources = Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties.Resources;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class ApparatMitKvsWertEditorViewModel : ApparatEditorViewModel
    {
        [TalrovelPropertyGridDependency]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        /// <summary>
        /// True when a Datanorm link is fixed on the model's characteristics, which is the only
        /// case in which the product lookup can return anything.
        /// </summary>
        protected bool IsHerstellerNeutralUndKonkretesProdukt
        {
            get { return ApparatMitKvsWert.Merkmale.FestgelegterDatanormLink != null; }
        }

        /// <summary>
        /// Hard cast of Model, so a model of another type throws InvalidCastException on first use.
        /// </summary>
        private ApparatMitKvsWert ApparatMitKvsWert
        {
            get { return (ApparatMitKvsWert)Model; }
        }

        [Display(Name = nameof(Resources.ApparatMitKvsWertEditorViewModel_KvsWert_Kvs_Wert),
            GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
            ResourceType = typeof(Resources),
            Order = 3)]
        public KvsWertPickerViewModel KvsWert { get; set; }

        protected override void OnSetModel()
        {
            base.OnSetModel();
            // The delegates are evaluated on each call rather than once here, so later changes to
            // the model's characteristics are picked up.
            this.KvsWert = KvsWertPickerViewModel.Create(
                () =>
                {
                    // A user-entered Kv value takes precedence over the Kvs value of the linked
                    // product.
                    if (this.ApparatMitKvsWert.Merkmale.FestgelegterKvWert is not null)
                    {
                        return this.ApparatMitKvsWert.Merkmale.FestgelegterKvWert;
                    }
                    if (this.IsHerstellerNeutralUndKonkretesProdukt)
                    {
                        IApparat? apparat = TryGetApparat();
                        if (apparat == null)
                        {
                            // The lookup found no product, so the picker shows an empty value
                            // instead of failing.
                            return (KvWert?)null;
                        }
                        return (KvWert?)apparat.KvsWert;
                    }
                    else
                    {
                        this.ApparatMitKvsWert.Merkmale.FestgelegterKvWert = null;
                        return (KvWert?)null;
                    }
                },
                value => this.ApparatMitKvsWert.Merkmale.FestgelegterKvWert = value,
                s => this.KvWertEditorFunctions.ShowKvWertBerechnungDialog(s),
                () => this.IsHerstellerNeutralUndKonkretesProdukt,
                () => this.ApparatMitKvsWert.Merkmale.FestgelegterKvWert is not null);
        }

        /// <summary>
        /// Returns null when no link is set, when the repository returns no product, or when it
        /// throws ProduktNotFoundException; otherwise it returns the first product returned for the
        /// single link.
        /// </summary>
        protected IApparat? TryGetApparat()
        {
            if (this.ApparatMitKvsWert.Merkmale.FestgelegterDatanormLink == null)
            {
                return null;
            }
            IApparat? apparat = null;
            try
            {
                apparat = this.ProductData.TechnischeDatenRepository.GetProdukte<IApparat>(new[] { this.ApparatMitKvsWert.Merkmale.FestgelegterDatanormLink }).FirstOrDefault();
            }
            catch (ProduktNotFoundException)
            {

            }
            return apparat;
        }

        /// <summary>
        /// The user Kv value is cleared before the base handling runs, so the picker falls back to
        /// the new product's Kvs value.
        /// </summary>
        protected override void OnProduktChanged()
        {
            this.ApparatMitKvsWert.Merkmale.FestgelegterKvWert = null;
            base.OnProduktChanged();
        }
    }
}
