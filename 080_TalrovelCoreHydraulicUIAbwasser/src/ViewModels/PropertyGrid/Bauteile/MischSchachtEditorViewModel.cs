/*
 * Extends SchachtEditorBasisViewModel for a MischSchacht with two optional height inputs, stored
 * in the model's Merkmale as EingangshöheSw and EingangshöheRw. Each getter falls back to the
 * inherited HöheAusgang while nothing is stored. Each IsUserValue flag reports whether a value was
 * actually entered.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Ui.PropertyGrids.Attributes;
using Material.Icons;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    [MaterialIconsKind(MaterialIconsKind.Cube3D)]
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.Displayname_MischSchacht), GroupName = nameof(Resources.Group_AbwasserfernleitungsbauteileAb12_5),
        Description = nameof(Resources.Description_MischSchacht), Order = (int)Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte.MischSchacht.DisplayOrder)]
    internal class MischSchachtEditorViewModel : SchachtEditorBasisViewModel
    {
        /// <summary>
        /// Typed view of base.Model; the cast throws InvalidCastException if the model is not a
        /// MischSchacht.
        /// </summary>
        public new MischSchacht Model => (MischSchacht)base.Model;

        public MischSchachtMerkmale Merkmale => Model.Merkmale;

        [Display(Name = nameof(Resources.MischSchachtEditorViewModel_HöheSchmutzwasser), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 5, Description = nameof(Resources.MischSchachtEditorViewModel_HöheSchmutzwasser_Description))]
        [IstEingabeOptional]
        public Länge? HöheSchmutzwasserCurrentValue
        {
            // Example: with EingangshöheSw null and HöheAusgang at h, the row shows h while
            // HöheSchmutzwasserIsUserValue is false. Once a value is stored, it replaces h.
            get => Merkmale.EingangshöheSw ?? HöheAusgang;

            set
            {
                // Assigning null clears the stored height, so the getter returns to the
                // HöheAusgang fallback.
                Merkmale.EingangshöheSw = value;
                OnSetProperty();
            }
        }

        public bool HöheSchmutzwasserIsUserValue => Merkmale.EingangshöheSw.HasValue;

        [Display(Name = nameof(Resources.MischSchachtEditorViewModel_HöheRegenwasser_RW), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 6, Description = nameof(Resources.MischSchachtEditorViewModel_HöheRegenwasser_Description))]
        [IstEingabeOptional]
        public Länge? HöheRegenwasserCurrentValue
        {
            // Same fallback as the Schmutzwasser row but independent of it, so each height can be
            // set or left at HöheAusgang on its own.
            get => Merkmale.EingangshöheRw ?? HöheAusgang;

            set
            {
                Merkmale.EingangshöheRw = value;
                OnSetProperty();
            }
        }

        public bool HöheRegenwasserIsUserValue => Merkmale.EingangshöheRw.HasValue;
    }
}
