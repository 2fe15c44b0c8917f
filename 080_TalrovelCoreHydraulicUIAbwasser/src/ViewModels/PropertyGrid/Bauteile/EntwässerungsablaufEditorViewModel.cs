/*
 * Abstract property-grid editor for a drainage outlet assigned to a drainage area of type
 * TEntwässerungsfläche. Subclasses supply the area picker property and a factory for placeholder
 * areas. UpdateProperties keeps the target discharge, the area to drain and the runoff coefficient
 * display consistent. It asks the outlet to recompute area and target discharge from all pipe
 * sections, the available areas and the rainwater options, then refreshes the cached coefficient.
 * Setting a target discharge also derives a fixed area from it. Setting an area directly clamps it
 * to 0.1–10000 m².
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Fluid.Model;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Ui.Wpf.Extensions;
using Talrovel.Common.Domaintypes.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{    
    /// <summary>
    /// ViewModel für das Bauteil <see cref="Entwässerungsablauf"/>
    /// </summary>
    /// <typeparam name="TEntwässerungsfläche">
    /// Typ der Entwässerungsfläche.
    /// </typeparam>
    public abstract class EntwässerungsablaufEditorViewModel<TEntwässerungsfläche>
        : BauteilMitEditierbaremProduktPropertyEditorViewModel
        where TEntwässerungsfläche : Entwässerungsfläche
    {
        /// <summary>
        /// Coefficient of the currently assigned area, shown by AbflussbeiwertOptionen. It is
        /// refreshed by UpdateProperties and by the back-calculation from the target discharge, and
        /// is null when no area or coefficient is found.
        /// </summary>
        private AbflussbeiwertViewModel _aktuellerAbflussbeiwertViewModel;

        #region Picker

        /// <summary>
        /// Picker für die Dachfläche, muss zwingend überschrieben werden
        /// </summary>
        public abstract PickerViewModel<TEntwässerungsfläche> EntwässerungsflächenPicker { get; set; }

        #endregion

        /// <summary>
        /// Erzeuge eine neue Instanz einer Entwässerungsfläche
        /// </summary>
        /// <param name="eindeutigeBezeichnung">eindeutige Bezeichnung</param>
        /// <returns></returns>
        protected abstract TEntwässerungsfläche ErzeugeEntwässerungsfläche(string eindeutigeBezeichnung);

        /// <summary>
        /// gibt das Bauteil zurück
        /// </summary>
        protected Entwässerungsablauf Entwässerungsablauf => (Entwässerungsablauf)Model;

        /// <summary>
        /// GetAbflussbeiwertRepositoryFunc
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<ICollection<AbflussbeiwertViewModel>> GetAbflussbeiwertRepositoryFunc { get; set; }

        /// <summary>
        /// GetEntwässerungsflächenRepositoryFunc
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<IEnumerable<TEntwässerungsfläche>> GetEntwässerungsflächenRepositoryFunc { get; set; }

        /// <summary>
        /// GetAlleTeilstreckenFunc
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<IEnumerable<Teilstrecke>> GetAlleTeilstreckenFunc { get; set; }

        /// <summary>
        /// GetAbwasserBerechnungsOptionsFunc
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<AbwasserOptionen> GetAbwasserBerechnungsOptionsFunc { get; set; }
        
        /// <summary>
        /// ShowEntwässerungsflächenToolView
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected IShowEntwässerungsflächenToolView ShowEntwässerungsflächenToolView { get; set; }

        #region SollAbfluss

        /// <summary>
        /// SollAbfluss
        /// </summary>
        [Display(Name = nameof(Resources.EntwässerungsablaufEditorViewModel_Soll_Abfluss), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 95)]
        public Volumenstrom? SollAbflussCurrentValue
        {
            get
            {
                // Returns the outlet's computed target discharge, not the fixed value written by
                // the setter.
                return Entwässerungsablauf.RegenwasserSollAbfluss;
            }
            set
            {              
                // The steps run in order: store the fixed value, notify, recompute, and finally
                // derive the fixed area. That fixed area is therefore written after the recompute.
                Entwässerungsablauf.Merkmale.FestgelegterSollAbfluss = value;
                OnSetProperty(nameof(SollAbflussCurrentValue));
                UpdateProperties();
                UpdateEntwässerungsflächeVonSollAbfluss();
            }
        }

        /// <summary>
        /// SollAbflussIsUserValue
        /// </summary>
        public bool SollAbflussIsUserValue => Entwässerungsablauf.Merkmale.FestgelegterSollAbfluss.HasValue;

        #endregion

        /// <summary>FestgelegteZuEntwässerndeFlächeCurrentValue</summary>
        [Display(Name = nameof(Resources.EntwässerungsablaufEditorViewModel_Niederschlagsfläche), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 100)]
        [Description("Zu entwässernde Fläche")]
        public Fläche? FestgelegteZuEntwässerndeFlächeCurrentValue
        {
            // Reads the outlet's effective area, which UpdateProperties may have recomputed.
            get => Entwässerungsablauf.ZuEntwässerndeFläche;
            set
            {
                // Example: 0.05 m² becomes 0.1 m² and 12000 m² becomes 10000 m². Null stays null
                // and clears the fixed area.
                var validierteFläche = GetValidierteFläche(value);
                Entwässerungsablauf.Merkmale.FestgelegteZuEntwässerndeFläche = validierteFläche;
                OnSetProperty(nameof(FestgelegteZuEntwässerndeFlächeCurrentValue));
                // Recomputes so that the target discharge and coefficient follow the new area.
                UpdateProperties();
            }
        }

        /// <summary>
        /// FestgelegteZuEntwässerndeFlächeIsUserValue
        /// </summary>
        public bool FestgelegteZuEntwässerndeFlächeIsUserValue => Entwässerungsablauf.Merkmale.FestgelegteZuEntwässerndeFläche.HasValue;

        /// <summary>
        /// Gibt eine validierte Fläche zurück und korrigiert den Wert auf die korrekten Grenzen
        /// </summary>
        /// <param name="fläche"></param>
        /// <returns></returns>
        private Fläche? GetValidierteFläche(Fläche? fläche)
        {
            // Null means no fixed area and is returned unchanged.
            if (fläche == null)
            {
                return null;
            }
            else if ((Fläche)fläche < Fläche.FromM2(0.1))
            {
                return Fläche.FromM2(0.1);
            }
            else if ((Fläche)fläche > Fläche.FromM2(10000))
            {
                return Fläche.FromM2(10000);
            }

            return fläche;
        }

        /// <summary>AbflussbeiwertOptionen</summary>
        [Display(Name = nameof(Resources.EntwässerungsablaufEditorViewModel_Spitzenabflussbeiwert), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 110)]
        [ReadOnly(true)]
        public string AbflussbeiwertOptionen
        {
            get
            {
                return _aktuellerAbflussbeiwertViewModel?.ToString();
            }
        }
        
        #region IstAbfluss
        
        /// <summary>
        /// IstAbfluss
        /// </summary>
        [Display(Name = nameof(Resources.EntwässerungsablaufEditorViewModel_Ist_Abfluss), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), Order = 150)]
        [IstErgebnisProperty]
        public Volumenstrom? IstAbfluss => Entwässerungsablauf.RegenwasserIstAbfluss;
        
        #endregion

        /// <inheritdoc />
        protected override void OnSetModel()
        {
            base.OnSetModel();
            // Recomputes before the picker is built, so the outlet's values and the cached
            // coefficient match the model.
            UpdateProperties();

            // The picker's defaultValueOn flag is set when any available area has no Handle.
            var showTempEntwässerungsfläche = AvailableEntwässerungsflächen.Any(df => df.Handle == null);
            // The picker lists the selectable areas, including a placeholder for an unknown stored
            // name. The current value is looked up in that same list, so the placeholder can
            // appear as selected.
            EntwässerungsflächenPicker = new PickerViewModel<TEntwässerungsfläche>(
                GetAuswählbareEntwässerungsflächen,
                () => TryGetEntwässerungsfläche(Entwässerungsablauf.Merkmale.Entwässerungsflächenbezeichnung, GetAuswählbareEntwässerungsflächen()),
                value =>
                {
                    // Only the unique name is stored. Null clears the assignment before the
                    // recompute.
                    Entwässerungsablauf.Merkmale.Entwässerungsflächenbezeichnung = value?.EindeutigeBezeichnung;

                    UpdateProperties();
                },
                button: () => true,
                buttonFunc: (o, objects) =>
                {
                   // The button opens the area tool view, passing whether the model is a
                   // Hofablauf, and returns no picker value.
                   ShowEntwässerungsflächenToolView.Show(Model is Hofablauf);
                    return null;
                },
                defaultValueOn: showTempEntwässerungsfläche);
        }

        /// <summary>UpdatePropeties</summary>
        protected void UpdateProperties()
        {
            // Each call fetches pipe sections, areas and options afresh through the dependency
            // delegates.
            this.Entwässerungsablauf.UpdateFlächeUndSollAbfluss(GetAlleTeilstreckenFunc.Invoke(), AvailableEntwässerungsflächen, GetAbwasserBerechnungsOptionsFunc.Invoke().DimensioningOptions.RegenwasserOptionen);
            _aktuellerAbflussbeiwertViewModel = TryGetAbflussbeiwert(Entwässerungsablauf.Merkmale.Entwässerungsflächenbezeichnung);
        }

        /// <summary>UpdateEntwässerungsflächeVonSollAbfluss</summary>
        private void UpdateEntwässerungsflächeVonSollAbfluss()
        {
            // Falls die Entwässerungsfläche zu klein ist, wird mit den Mindestwerten, Optionen nach Formel berechnet
            var sollAbfluss = Entwässerungsablauf.Merkmale.FestgelegterSollAbfluss;
            // The area is looked up among the repository areas only, so a placeholder name yields
            // no area.
            var dachfläche = TryGetEntwässerungsfläche(Entwässerungsablauf.Merkmale.Entwässerungsflächenbezeichnung, AvailableEntwässerungsflächen);
            Fläche? newFläche = null;

            // Without a fixed target discharge or a known area, newFläche stays null and the fixed
            // area is cleared.
            if (sollAbfluss.HasValue && dachfläche != null)
            {
                var optionen = GetAbwasserBerechnungsOptionsFunc.Invoke().DimensioningOptions.RegenwasserOptionen;
                _aktuellerAbflussbeiwertViewModel = TryGetAbflussbeiwert(Entwässerungsablauf.Merkmale.Entwässerungsflächenbezeichnung);
                // The area is back-calculated from the target discharge, the area's coefficient id
                // and the emergency drainage option. A null result also clears the fixed area.
                newFläche = optionen.TryBerechneFlächeNachSollAbfluss(Entwässerungsablauf, sollAbfluss.Value, dachfläche.AbflussBeiwertId, optionen.IstNotentwässerungsSchutz);
            }
            
            // setzen einer gültigen Fläche
            var validierteFläche = GetValidierteFläche(newFläche);
            // The value is written straight to Merkmale, without a change notification.
            Entwässerungsablauf.Merkmale.FestgelegteZuEntwässerndeFläche = validierteFläche;
        }

        /// <summary>
        /// Alle verfügbaren Entwässerungsflächen
        /// </summary>
        public IEnumerable<TEntwässerungsfläche> AvailableEntwässerungsflächen => GetEntwässerungsflächenRepositoryFunc.Invoke();

        /// <summary>
        /// Zurückgeben des Abflussbeiwertes
        /// </summary>
        /// <param name="dachflächenbezeichnung">dachflächenbezeichnung</param>
        /// <returns></returns>
        private AbflussbeiwertViewModel TryGetAbflussbeiwert(string dachflächenbezeichnung)
        {
            var dachfläche = TryGetEntwässerungsfläche(dachflächenbezeichnung, AvailableEntwässerungsflächen);
            if (dachfläche == null)
            {
                return null;
            }

            // Matches the coefficient by the area's AbflussBeiwertId. The result is null if none
            // matches, and SingleOrDefault throws if several match.
            return GetAbflussbeiwertRepositoryFunc.Invoke().SingleOrDefault(n => n.AbflussbeiwertId ==
                                                                                 dachfläche.AbflussBeiwertId);
        }

        /// <summary>
        /// Zurückgeben der Entwässerungsfläche
        /// </summary>
        /// <param name="dachflächenbezeichnung"></param>
        /// <param name="entwässerungsflächen">entwässerungsflächen</param>
        /// <returns></returns>
        private static TEntwässerungsfläche TryGetEntwässerungsfläche(string dachflächenbezeichnung, IEnumerable<TEntwässerungsfläche> entwässerungsflächen)
        {
            // The first area whose unique name equals the given one. A null name matches an area
            // whose name is also null.
            return entwässerungsflächen.FirstOrDefault(df => df.EindeutigeBezeichnung == dachflächenbezeichnung);
        }

        /// <summary>
        /// Entwässerungsflächen
        /// </summary>
        /// <returns></returns>
        private IEnumerable<TEntwässerungsfläche> GetAuswählbareEntwässerungsflächen()
        {
            // Copies the areas into a list so that inserting a placeholder leaves the repository
            // untouched.
            var entwässerungsflächen = AvailableEntwässerungsflächen.ToList();
            var dachflächenbezeichnung = this.Entwässerungsablauf.Merkmale.Entwässerungsflächenbezeichnung;
            // ermöglicht das Wiederfinden der Bezeichnung, wenn ein temporäres Element erzeugt werden müsste
            if (!string.IsNullOrEmpty(dachflächenbezeichnung) &&
                TryGetEntwässerungsfläche(dachflächenbezeichnung, entwässerungsflächen) == null)
            {
                // Example: the stored name "D3" is no longer among the areas, so a placeholder
                // named "D3" is created and placed first. The stored selection can then still be
                // displayed.
                entwässerungsflächen.Insert(0, ErzeugeEntwässerungsfläche(dachflächenbezeichnung));
            }
            return entwässerungsflächen;
        }
    }
}
