/*
 * Exposes a water softening unit to a property grid: peak flow, blend share and water demand are
 * read straight from the model and marked as result properties, while the target hardness is the
 * only editable cell. Every property reads through the cast model and its Merkmale on each access,
 * so nothing is cached and the grid sees model changes whenever it re-reads. The setter and
 * ZielWasserhärteIsUserValue work as a pair: writes go into Merkmale and raise the property
 * notification, and the flag compares the stored hardness with the type's default.
 */
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
    using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
    using Talrovel.Ui.PropertyGrids.Behaviors;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    internal class EnthärtungsanlageEditorViewModel : ApparatEditorViewModel
    {
        /// <summary>
        /// The cast runs on every access and throws if Model is not an Enthärtungsanlage, so every
        /// property here needs the base class to hold that type.
        /// </summary>
        private Enthärtungsanlage Enthärtungsanlage => (Enthärtungsanlage) Model;

        private EnthärtungsanlageMerkmale Merkmale => Enthärtungsanlage.Merkmale;

        [IstErgebnisProperty]
        [Display(Name = "EnthärtungsanlageEditorViewModel_Spitzendurchfluss_Durchfluss", ResourceType = typeof(Resources), GroupName = "DruckMindererEditorViewModel_GroupName_Ergebnisse", Order = 10)]
        [Description("Berechneter Spitzendurchfluss der zugehörigen Teilstrecke")]
        public virtual Volumenstrom? Spitzendurchfluss => Enthärtungsanlage.Spitzendurchfluss;

        [IstErgebnisProperty]
        [Display(Name = "EnthärtungsanlageEditorViewModel_Verschnitt_Verschnitt", ResourceType = typeof(Resources), GroupName = "DruckMindererEditorViewModel_GroupName_Ergebnisse", Order = 11)]
        [Description("Ist der Anteil am Spitzenvolumenstrom, der nicht enthärtet wird")]
        public virtual Verhältnis? Verschnitt => Enthärtungsanlage.WasserhärteVerschnitt;

        [IstErgebnisProperty]
        [Display(Name = "EnthärtungsanlageEditorViewModel_Wasserbedarf_Wasserbedarf", ResourceType = typeof(Resources), GroupName = "DruckMindererEditorViewModel_GroupName_Ergebnisse", Order = 12)]
        [Description("Ist der Teil des Spitzendurchflusses, der enthärtet wird")]
        public virtual Volumenstrom? Wasserbedarf => Enthärtungsanlage.Wasserbedarf;

        [Display(Name = "EnthärtungsanlageEditorViewModel_ZielWasserhärteCurrentValue_Ziel_Wasserhärte", ResourceType = typeof(Resources), GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten", Order = 5)]
        public Wasserhärte? ZielWasserhärteCurrentValue
        {
            get { return Merkmale.ZielWasserhärte; }
            set
            {
                // Clearing the cell (null) writes DefaultWasserhärte rather than null, so the cell
                // shows the default again and ZielWasserhärteIsUserValue drops back to false.
                Merkmale.ZielWasserhärte = value ?? EnthärtungsanlageMerkmale.DefaultWasserhärte;
                // The notification is raised after the write, so listeners re-reading the property
                // get the new value.
                this.OnSetProperty(nameof(ZielWasserhärteCurrentValue));
            }
        }

        /// <summary>
        /// The flag comes only from equality with the default, so a user who types exactly the
        /// default hardness is shown as not having set a value.
        /// </summary>
        public bool ZielWasserhärteIsUserValue => Merkmale.ZielWasserhärte != EnthärtungsanlageMerkmale.DefaultWasserhärte;
    }
}
