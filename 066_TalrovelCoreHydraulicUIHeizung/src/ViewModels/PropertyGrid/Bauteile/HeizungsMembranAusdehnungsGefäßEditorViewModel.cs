/*
 * Exposes the product data and sizing results of a membrane expansion vessel as read-only entries
 * for a property grid. Each public property is an expression-bodied getter that casts the editor's
 * Model and reads one value from it, or from its Produkt, on every access. Nothing is cached or
 * converted here, so each read reflects the model's current values. DataAnnotations attributes
 * give each entry a localized caption, group and, for the calculated values, a description, all by
 * resource key. The Order numbers place the entries within their group.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Editor for a membrane expansion vessel; every property is a read-only result taken from the
    /// vessel model or its product.
    /// </summary>
    public class HeizungsMembranAusdehnungsGefäßEditorViewModel : HeizungsTerminierungsBauteilEditorViewModel
    {
        #region HeizungsMembranAusdehnungsGefäß

        /// <summary>
        /// The cast requires this editor to be given a HeizungsMembranAusdehnungsGefäß; any other
        /// model throws when a property is read.
        /// </summary>
        HeizungsMembranAusdehnungsGefäß MembranAusdehnungsGefäß => (HeizungsMembranAusdehnungsGefäß)Model;

        #region Produktdaten
        /// <summary>
        /// Factory data of the selected product; null while no product is chosen.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Produkt_Vordruck),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten), Order = 120)]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Druck? Produktvordruck => MembranAusdehnungsGefäß.Produkt?.WerksseitigerVorDruck;

        /// <summary>
        /// Like Produktvordruck, the null-conditional read yields null rather than throwing when no
        /// product is selected. The group key comes from the three-way mixer editor's resources, so
        /// changing that resource's text also changes this group's caption. Because the key is
        /// written with nameof, removing it from the resources is a compile error rather than a
        /// missing caption.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Max_zul_Betriebsdruck),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten), Order = 121)]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Druck? Maximalzulässigerbetriebsdruck => MembranAusdehnungsGefäß.Produkt?.MaximalzulässigerBetriebsdruck;

        /// <summary>
        /// At Order 122 this is the last entry of the product group. Unlike the calculation entries
        /// below, the product entries set no Description, so only a caption is shown for them.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Produktnennvolumen),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten), Order = 122)]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Volumen? Produktnennvolumen => MembranAusdehnungsGefäß.Produkt?.NennInhalt;
        #endregion

        #region Berechnungsdaten
        /// <summary>
        /// Sizing results from the vessel model, listed in the calculation group ordered from 200;
        /// null while they are not computed.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Anlagenvolumen),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 200)]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Volumen? Anlagenvolumen => MembranAusdehnungsGefäß.AnlagenVolumen;

        /// <summary>
        /// From here on each Display attribute also names a Description resource, which supplies
        /// localized help text alongside the caption. The value is the model's AusdehnungsVolumen
        /// passed through unchanged, so its units and precision are those of the Volumen instance
        /// the model holds.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Ausdehnungsvolumen),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 201,
                     Description = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Ausdehnungsvolumen_Description))]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Volumen? Ausdehnungsvolumen => MembranAusdehnungsGefäß.AusdehnungsVolumen;

        /// <summary>
        /// The editor does no pressure arithmetic of its own. StatischerDruck and the pressures
        /// after it are only as consistent with each other as the model's own calculation makes
        /// them.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_StatischerDruck),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 202,
                     Description = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_StatischerDruck_Description))]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Druck? StatischerDruck => MembranAusdehnungsGefäß.StatischerDruck;

        /// <summary>
        /// Order, not the order of declaration in this file, sets the position in the group.
        /// Keeping 202 to 204 for static, evaporation and pre-pressure keeps them in that sequence
        /// even if the properties are moved around in the source.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_VerdampfungsDruck),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 203,
                     Description = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_VerdampfungsDruck_Description))]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Druck? VerdampfungsDruck => MembranAusdehnungsGefäß.VerdampfungsDruck;

        /// <summary>
        /// This is separate from Produktvordruck at Order 120. This one is read from the model's
        /// VorDruck and shown in the calculation group, while that one is the product's
        /// WerksseitigerVorDruck in the product group, so the two come from different members.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Vordruck),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 204,
                     Description = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Vordruck_Description))]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Druck? Vordruck => MembranAusdehnungsGefäß.VorDruck;

        /// <summary>
        /// Order 205 is skipped, so a property added between Vordruck and EndDruck can take it
        /// without renumbering.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_EndDruck),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 206,
                     Description = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_EndDruck_Description))]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Druck? EndDruck => MembranAusdehnungsGefäß.EndDruck;

        /// <summary>
        /// Wasservorlage is returned as the model's nullable Volumen exactly as stored, like the
        /// other volumes in this group.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Wasservorlage),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 207,
                     Description = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Wasservorlage_Description))]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Volumen? Wasservorlage => MembranAusdehnungsGefäß.Wasservorlage;

        /// <summary>
        /// Ordered 208. With Mindestfülldruck at 220, any new entry given an Order from 209 to 219
        /// lands between this volume and the fill pressures.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestnennvolumen),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 208,
                     Description = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestnennvolumen_Description))]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Volumen? Mindestnennvolumen => MembranAusdehnungsGefäß.MindestNennVolumen;

        /// <summary>
        /// Fill pressures start at 220, leaving a gap after the volumes for further entries.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestfülldruck),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 220,
                     Description = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestfülldruck_Description))]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Druck? Mindestfülldruck => MembranAusdehnungsGefäß.MindestFüllDruck;

        /// <summary>
        /// Ordered 221, directly after Mindestfülldruck, this is the last entry of the editor. Like
        /// every property here it has only a getter and carries ReadOnly(true) and
        /// IstErgebnisProperty, so making it editable would need a setter on this view model as
        /// well as removing the ReadOnly attribute.
        /// </summary>
        [Display(Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Maximalfülldruck),
                     ResourceType = typeof(Resources),
                     GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 221,
                     Description = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Maximalfülldruck_Description))]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public Druck? Maximalfülldruck => MembranAusdehnungsGefäß.MaximalFüllDruck;
        #endregion

        #endregion
    }
}
