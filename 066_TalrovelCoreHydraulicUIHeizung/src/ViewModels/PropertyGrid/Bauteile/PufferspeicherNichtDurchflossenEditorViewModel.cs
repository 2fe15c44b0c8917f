/*
 * Supplies the property-grid rows for a non-flow-through buffer storage component. Every value is
 * read from the underlying model through the typed `Model` cast, so nothing is cached here.
 * Product content and the Kv value appear as read-only result rows. The inherited content value is
 * hidden. The four external-value flags are forwarded from the model's `Merkmale`.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class PufferspeicherNichtDurchflossenEditorViewModel : ThermischerVerbraucherEditorViewModel
    {

        #region Properties

        /// <summary>
        /// Yields null when the model has no product assigned. Otherwise it asks the product for
        /// its content, and this row replaces the hidden inherited content value.
        /// </summary>
        [Display(Name = nameof(Resources.ThermischerVerteilerEditorViewModel_Inhalt),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten),
            Order = 112
        )]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public Volumen? BauteilInhalt => Model.Produkt?.GetInhalt();

        /// <summary>
        /// Overridden to always yield null and marked non-browsable, so the inherited content row
        /// never appears for this component.
        /// </summary>
        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override Volumen? InhaltCurrentValue => null;

        /// <summary>
        /// This flag and the other `IsExternalValue` overrides read their answers directly from
        /// `Merkmale`, so they follow the model without any local state.
        /// </summary>
        public override bool InhaltIsExternalValue => Merkmale.InhaltIstExternerWert;

        [Display(
            ResourceType = typeof(Properties.Resources),
            Name = nameof(Properties.Resources.DreiWegeMischerEditorViewModel_KvWert),
            GroupName = nameof(Properties.Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust),
            Order = 3
        )]
        [IstErgebnisProperty]
        public KvWert? KvsWert => Model.KvWert;

        public override bool LeistungInWattIsExternalValue => Merkmale.LeistungIstExternerWert;

        public ThermischerVerbraucherMitKvOderZetaWertMerkmale Merkmale => Model.Merkmale;
        /// <summary>
        /// Casts the base model. Any model that is not a `PufferspeicherNichtDurchflossen` throws
        /// `InvalidCastException` on the first read of any property here.
        /// </summary>
        public PufferspeicherNichtDurchflossen Model => (PufferspeicherNichtDurchflossen)base.Model;

        public override bool RücklaufTemperaturIsExternalValue => Merkmale.RücklaufTemperaturIstExternerWert;

        public override bool VorlaufTemperaturIsExternalValue => Merkmale.VorlaufTemperaturIstExternerWert;
        #endregion
    }
}
