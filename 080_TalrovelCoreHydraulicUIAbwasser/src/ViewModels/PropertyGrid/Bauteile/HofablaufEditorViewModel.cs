/*
 * Edits a Hofablauf on top of EntwässerungsablaufEditorViewModel<Freifläche>. Deckelhöhe is the
 * one editable value: writing it updates the model's Merkmale, then calls OnSetProperty and
 * ZeichnungsErfassungsAnforderung. HöheAusgang only mirrors Model.BerechneteAusgangsHöhe. The area
 * picker and ErzeugeEntwässerungsfläche tie the editor to Freifläche areas. Of the calculation
 * rows, Regendauer is fixed, while Regenspende and Regenhäufigkeit are derived from the Freifläche
 * settings returned by GetAbwasserBerechnungsOptionsFunc, which is called again on every read.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.Presenters.Repositories;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Ui.PropertyGrids.Attributes;
using Material.Icons;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    [MaterialIconsKind(MaterialIconsKind.TrayFull)]
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.Displayname_Hofablauf), Order = (int)Hofablauf.DisplayOrder, Description = nameof(Resources.Description_Hofablauf))]
    public class HofablaufEditorViewModel : EntwässerungsablaufEditorViewModel<Freifläche>
    {
        /// <summary>
        /// Typed view of base.Model; the cast throws InvalidCastException if the model is not a
        /// Hofablauf.
        /// </summary>
        public new Hofablauf Model => (Hofablauf)base.Model;

        /// <summary>
        /// Evaluated on each access, so it always refers to the Merkmale of the model currently
        /// assigned.
        /// </summary>
        public HofablaufMerkmale Merkmale => Model.Merkmale;

        [Display(Name = nameof(Resources.HofablaufEditorViewModel_Deckelhöhe), ResourceType = typeof(Resources), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 3, Description = nameof(Resources.SchachtEditorBasisViewModel_Deckelhöhe_Description))]
        [IstEingabeErforderlich]
        public Länge? Deckelhöhe
        {
            get => Merkmale.Deckelhöhe;
            set
            {
                // Order matters: the value is stored first, so both OnSetProperty and
                // ZeichnungsErfassungsAnforderung see the new height. The setter itself accepts
                // null and stores it.
                Merkmale.Deckelhöhe = value; OnSetProperty(); ZeichnungsErfassungsAnforderung();
            }
        }

        /// <summary>
        /// Read-only: it computes nothing here and returns the model's BerechneteAusgangsHöhe each
        /// time it is read.
        /// </summary>
        [Display(Name = nameof(Resources.HofablaufEditorViewModel_HöheAusgang), ResourceType = typeof(Resources), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 8, Description = nameof(Resources.HofablaufEditorViewModel_HöheAusgang_Description))]
        [IstErgebnisProperty]
        public Länge? HöheAusgang => Model.BerechneteAusgangsHöhe;

        [Display(Name = nameof(Resources.RegenspendenwechselEditorViewModel_Freifläche), ResourceType = typeof(Resources), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 20)]
        public override PickerViewModel<Freifläche> EntwässerungsflächenPicker { get; set; }

        /// <summary>
        /// Only EindeutigeBezeichnung is set on the new Freifläche; every other member keeps its
        /// default.
        /// </summary>
        protected override Freifläche ErzeugeEntwässerungsfläche(string eindeutigeBezeichnung) => new Freifläche
        { EindeutigeBezeichnung = eindeutigeBezeichnung };

        // MO-2 Regendauer muss immer angegeben werden, hier reicht aber der Wert 5 für einfache Flächen -> deshalb ein Standardwert
        [Display(Name = nameof(Resources.HofablaufEditorViewModel_Regendauer), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 138)]
        [ReadOnly(true)]
        public string Regendauer => "5";

        // MO-1.7 stand MO-1.12   NICHT MO-1 !!! ICHDI-2888 Hofablauf Auslegung 
        // MO-2 Regendauer muss immer angegeben werden, hier reicht aber der Wert 5 für Freiflächenbemessung
        [Display(Name = nameof(Resources.HofablaufEditorViewModel_Regenspende), ResourceType = typeof(Resources),
           GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 136)]
        [IstErgebnisProperty]
        public Regenspende? Regenspende
        {
            get
            {
                // Fetches the options fresh on each get and asks them for the Regenspende of their
                // own Freifläche setting. The nullable result is returned unchanged.
                var regenwasserOptions = GetAbwasserBerechnungsOptionsFunc().DimensioningOptions.RegenwasserOptionen;
                return regenwasserOptions.TryGetRegenspende(regenwasserOptions.Freifläche);
            }
        }
        /// <summary>
        /// Converts the Freifläche WiederkehrZeitInJahren to text with ToString on each read;
        /// nothing in this chain is checked for null.
        /// </summary>
        [Display(Name = nameof(Resources.HofablaufEditorViewModel_Regenhäufigkeit), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 140)]
        public string Regenhäufigkeit => GetAbwasserBerechnungsOptionsFunc().DimensioningOptions.RegenwasserOptionen.Freifläche.WiederkehrZeitInJahren.ToString();
    }
}
