/*
 * Backs a property grid that edits one pipe section (Teilstrecke). It shows the section's number,
 * type, medium, pipe series, nominal diameter, construction section, elbow counts, length and
 * insulation. OnSetModel builds one picker per editable value, and each picker's lambdas read and
 * write the section's Merkmale. Derived classes supply the pipe series provider, the section types
 * allowed for a medium, and the insulation choice. The fields hold derived data (series list,
 * default series id, diameter list, insulation display) that UpdateCachedValues rebuilds in a
 * fixed order. Whenever the section type or series changes, these fields must be refreshed before
 * the pickers read them again.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken
{
    /// <summary>
    /// Subclasses must implement GetRohrfolgeProvider, GetAvailableTeilstreckenTypen and
    /// WähleDämmung; OnTeilstreckenTypChanged is an optional hook that runs last when the type
    /// picker is set.
    /// </summary>
    public abstract class TeilstreckeEditorViewModel : BasisPropertyEditorViewModel
    {
        /// <summary>
        /// Replaced on every UpdateCachedValues call, so a provider change that follows a type
        /// change is picked up.
        /// </summary>
        private IRohrfolgeProvider _rohrfolgeProvider;

        /// <summary>
        /// Materialized array that the Rohrfolge picker reads directly; it is empty while the
        /// section has no type.
        /// </summary>
        private IEnumerable<IProduktfolge> _availableRohrfolgen;

        /// <summary>
        /// Only read through SelectedRohrFolgeId, which ignores it when the type is unknown or the
        /// medium is Luft, so a value left over from an earlier type has no effect there.
        /// </summary>
        private string _defaultRohrfolgeId;

        private LocalizedObject<Dämmung> _localizedDämmung;

        /// <summary>
        /// Materialized so that the Nennweite picker does not query the product repository each
        /// time it lists items.
        /// </summary>
        private IEnumerable<NennweitenAuswahlItem> _auswählbareNennweiten;

        [TalrovelPropertyGridDependency]
        protected IProductData ProductData { get; set; }

        [TalrovelPropertyGridDependency]
        protected IManufacturerRepository ManufacturerRepository { get; set; }

        /// <summary>
        /// Resolves the type-specific defaults for a type/medium pair; it is only called through
        /// TryGetTeilstreckenTypSpezifischeOption, which filters out Luft and invalid pairs first.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<TeilstreckenTyp, Medium, TeilstreckenTypSpezifischeOption> GetTeilstreckenTypSpezifischeOption { get; set; }

        [TalrovelPropertyGridDependency]
        protected Action ZeichnungsErfassungsAnforderung { get; set; }

        /// <summary>
        /// Throws InvalidCastException if the model set on the editor is not a Teilstrecke.
        /// </summary>
        public Teilstrecke Teilstrecke => (Teilstrecke)Model;

        protected TeilstreckenMerkmale Merkmale => Teilstrecke.Merkmale;

        [Browsable(false)]
        public string Name => Teilstrecke.Name;

        [Display(Name = nameof(Resources.TeilstreckeEditorViewModel_TeilstreckenNummerCurrentValue_Teilstreckennummer), ResourceType = typeof(Resources), GroupName = nameof(Resources.TeilstreckeEditorViewModel_TeilstreckenNummerCurrentValue_Allgemein), Order = 1)]
        [FacetedSearch(Enabled = false)]
        [ReadOnly(true)]
        public int? TeilstreckenNummerCurrentValue
        {
            get => Merkmale.TeilstreckenNummer;
            // The setter does not store the value. A non-null value marks the number as user-fixed
            // only if the current number is positive, and null clears that mark.
            set
            {
                if (value != null)
                {
                    if (Merkmale.TeilstreckenNummer > 0)
                    {
                        Merkmale.IstFestgelegteTeilstreckenNummer = true;
                    }
                }
                else
                {
                    Merkmale.IstFestgelegteTeilstreckenNummer = false;
                }

                OnSetProperty(nameof(TeilstreckenNummerCurrentValue));
            }
        }

        public bool TeilstreckenNummerIsUserValue => Merkmale.IstFestgelegteTeilstreckenNummer;

        [Display(Name = nameof(Resources.TeilstreckeEditorViewModel_Teilstreckentyp_Teilstreckentyp),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.TeilstreckeEditorViewModel_TeilstreckenNummerCurrentValue_Allgemein), Order = 40)]
        public PickerViewModel<TeilstreckenTyp?> Teilstreckentyp { get; set; }

        [Display(Name = nameof(Resources.TeilstreckeEditorViewModel_Medium_Medium),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.TeilstreckeEditorViewModel_TeilstreckenNummerCurrentValue_Allgemein), Order = 30)]
        public string Medium => Teilstrecke.Medium.GetDescription();

        [Display(Name = nameof(Resources.TeilstreckeEditorViewModel_Rohrfolge_Rohrfolge),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.TeilstreckeEditorViewModel_TeilstreckenNummerCurrentValue_Allgemein), Order = 50)]
        public RohrfolgenAuswahlPickerViewModel Rohrfolge { get; set; }

        /// <summary>
        /// A user-fixed series id wins. Otherwise the provider's default is used, but only for a
        /// typed section whose medium is not Luft; in every other case the result is null, and no
        /// diameters besides the empty entry are offered.
        /// </summary>
        private string SelectedRohrFolgeId => Merkmale.FestgelegteRohrFolgeId ?? (Merkmale.TeilstreckenTyp.HasValue && Teilstrecke.Medium != Talrovel.Common.Domaintypes.Hydraulik.Medium.Luft ? _defaultRohrfolgeId : null);

        [Display(Name = nameof(Resources.TeilstreckeEditorViewModel_Nennweite_Nennweite),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.TeilstreckeEditorViewModel_TeilstreckenNummerCurrentValue_Allgemein), Order = 60)]
        public PickerViewModel<NennweitenAuswahlItem> Nennweite { get; set; }

        /// <summary>
        /// Builds a new item on each read, or returns the empty entry when no diameter is fixed, so
        /// the picker always has a non-null current value.
        /// </summary>
        private NennweitenAuswahlItem FestgelegteNennweite => Merkmale.FestgelegteNennweite.HasValue ? new NennweitenAuswahlItem(Merkmale.FestgelegteNennweite) : NennweitenAuswahlItem.NullObjektNennweite;

        protected abstract IRohrfolgeProvider GetRohrfolgeProvider();
        protected abstract IEnumerable<TeilstreckenTyp> GetAvailableTeilstreckenTypen(Medium medium);

        private void UpdateAuswählbareNennweiten()
        {
            // With no type, the list is empty. Otherwise it is computed once and stored, and the
            // picker cache is cleared so the next read sees the new list.
            _auswählbareNennweiten = Merkmale.TeilstreckenTyp == null ? Enumerable.Empty<NennweitenAuswahlItem>() : BerechneAuswählbareNennweiten(SelectedRohrFolgeId, FestgelegteNennweite).ToArray();

            // The null check is needed because OnSetModel runs UpdateCachedValues before it
            // constructs the Nennweite picker.
            Nennweite?.ClearAvailableItemsCache();
        }

        private IEnumerable<NennweitenAuswahlItem> BerechneAuswählbareNennweiten(string selectedRohrFolgeId, NennweitenAuswahlItem festgelegteNennweite)
        {
            // The empty entry comes first so that "no fixed diameter" is always selectable.
            var resultList = new List<NennweitenAuswahlItem>(new[] {NennweitenAuswahlItem.NullObjektNennweite});

            if (selectedRohrFolgeId != null)
            {
                resultList.AddRange(GetRohreVonRohrFolge(selectedRohrFolgeId).Select(rohr => new NennweitenAuswahlItem(rohr.Nennweite)));

                // A fixed diameter missing from the series is put at the front and flagged
                // unavailable. Example: series offers DN20 and DN25 and DN32 is fixed, giving
                // [DN32 (unavailable), empty, DN20, DN25]. Contains compares by Equals.
                if (festgelegteNennweite != null)
                    if (!resultList.Contains(festgelegteNennweite))
                    {
                        resultList.Insert(0, festgelegteNennweite);
                        festgelegteNennweite.IstVerfügbareNennweite = false;
                    }
                    else
                    {
                        festgelegteNennweite.IstVerfügbareNennweite = true;
                    }
            }

            return resultList;
        }

        protected virtual void UpdateFestgelegteNennweite()
        {
            if (Merkmale.TeilstreckenTyp == null)
            {
                // After the invoke, the check below reads Merkmale.TeilstreckenTyp again, so a
                // type that the action sets is used by the rest of the method.
                ZeichnungsErfassungsAnforderung.Invoke();
            }

            // Clears a fixed nominal diameter that no pipe in the selected series offers. If the
            // series cannot be loaded, GetRohreVonRohrFolge returns an empty list, and the fixed
            // diameter is kept.
            var rohre = Merkmale.FestgelegteNennweite != null && Merkmale.TeilstreckenTyp != null ? GetRohreVonRohrFolge(SelectedRohrFolgeId).ToArray() : Array.Empty<IRohr>();
            if (rohre.Any() && rohre.All(r => r.Nennweite != Merkmale.FestgelegteNennweite))
            {
                Merkmale.FestgelegteNennweite = null;
            }
            // Rebuilds the list after any clearing, so the picker's items match the stored
            // diameter.
            UpdateAuswählbareNennweiten();
        }

        /// <summary>
        /// Every exception collapses to an empty sequence, including the one that .Value throws
        /// when the type is null. Callers therefore treat an empty result as "series unknown", not
        /// as "series has no pipes".
        /// </summary>
        private IEnumerable<IRohr> GetRohreVonRohrFolge(string selectedRohrFolgeId)
        {
            try
            {
                var rohrFolge = _rohrfolgeProvider.GetRohrfolge(selectedRohrFolgeId, Merkmale.TeilstreckenTyp.Value, Teilstrecke.Medium);
                return ProductData.TechnischeDatenRepository.GetProdukte<IRohr>(rohrFolge.Produkte);
            }
            catch (Exception)
            {
                return Enumerable.Empty<IRohr>();
            }
        }

        [TalrovelPropertyGridDependency]
        public Func<RepositoryRecordPickerViewModel<Bauabschnitt>> BauabschnittFactory { get; set; }

        [Display(Name = nameof(Resources.TeilstreckeEditorViewModel_Bauabschnitt_Bauabschnitt), ResourceType = typeof(Resources), GroupName = nameof(Resources.TeilstreckeEditorViewModel_TeilstreckenNummerCurrentValue_Allgemein), Order = 70)]
        public RepositoryRecordPickerViewModel<Bauabschnitt> Bauabschnitt { get; set; }

        [Display(Name = nameof(Resources.TeilstreckeEditorViewModel_AnzahlWinkel45CurrentValue), ResourceType = typeof(Resources), GroupName = nameof(Resources.TeilstreckeEditorViewModel_GroupName_Geometrische_Daten), Order = 30)]
        public int? AnzahlWinkel45CurrentValue
        {
            get => Merkmale.FestgelegteAnzahlWinkel45Grad ?? Merkmale.GezeichneteAnzahlWinkel45Grad;
            set
            {
                // A negative count becomes null, which removes the user value so the getter falls
                // back to the drawn count. Example: entering -2 shows the count taken from the
                // drawing.
                if (value != null && value < 0)
                {
                    value = null;
                }

                Merkmale.FestgelegteAnzahlWinkel45Grad = value;

                OnSetProperty(nameof(AnzahlWinkel45CurrentValue));
            }
        }

        public bool AnzahlWinkel45IsUserValue => Merkmale.FestgelegteAnzahlWinkel45Grad != null;

        [Display(Name = nameof(Resources.TeilstreckeEditorViewModel_AnzahlWinkel90CurrentValue), ResourceType = typeof(Resources), GroupName = nameof(Resources.TeilstreckeEditorViewModel_GroupName_Geometrische_Daten), Order = 20)]
        public int? AnzahlWinkel90CurrentValue
        {
            get => Merkmale.FestgelegteAnzahlWinkel90Grad ?? Merkmale.GezeichneteAnzahlWinkel90Grad;
            set
            {
                // Same rule as for the 45° count: a negative input drops the user value, and the
                // drawn count is shown.
                if (value != null && value < 0)
                {
                    value = null;
                }

                Merkmale.FestgelegteAnzahlWinkel90Grad = value;

                OnSetProperty(nameof(AnzahlWinkel90CurrentValue));
            }
        }

        public bool AnzahlWinkel90IsUserValue => Merkmale.FestgelegteAnzahlWinkel90Grad != null;

        [Display(Name = nameof(Resources.TeilstreckeEditorViewModel_GesamtLängeCurrentValue_Länge), ResourceType = typeof(Resources), GroupName = nameof(Resources.TeilstreckeEditorViewModel_GroupName_Geometrische_Daten), Order = 10)]
        public Länge? GesamtLängeCurrentValue
        {
            // Reads the section's effective length rather than FestgelegteLänge, so clearing the
            // user value shows whatever length the section then reports.
            get => Teilstrecke.Länge;
            set
            {
                if (value == null)
                {
                    Merkmale.FestgelegteLänge = null;
                }
                else if (value.Value < Länge.Zero)
                {
                    Merkmale.FestgelegteLänge = Länge.Zero;
                }
                else
                {
                    Merkmale.FestgelegteLänge = value;
                }

                OnSetProperty(nameof(GesamtLängeCurrentValue));
                // After the property notification, the drawing-capture action is requested on
                // every length edit, including clearing it.
                OnChangedTeilstreckenLänge();
            }
        }

        private void OnChangedTeilstreckenLänge() => ZeichnungsErfassungsAnforderung();

        public bool GesamtLängeIsUserValue => Merkmale.FestgelegteLänge != null;

        [Display(Name = nameof(Resources.TeilstreckeEditorViewModel_Dämmungstyp_Dämmung), ResourceType = typeof(Resources), GroupName = nameof(Resources.TeilstreckeEditorViewModel_GroupName_Thermische_Daten), Order = 20)]
        public PickerViewModelMitAuswahlEditor<LocalizedObject<Dämmung>, TeilstreckeEditorViewModel> Dämmungstyp { get; set; }

        protected Dämmung Dämmung
        {
            get
            {
                // A zero-length section never has insulation, even if one is fixed; this matches
                // the Dämmungstyp picker, which is only enabled for lengths above zero.
                if (Teilstrecke.Länge == Länge.Zero)
                {
                    return null;
                }

                if (Merkmale.FestgelegteDämmung != null)
                {
                    return Merkmale.FestgelegteDämmung;
                }

                // Without a user choice, the insulation comes from the type-specific option, which
                // is unavailable for Luft or an untyped section.
                if (Merkmale.TeilstreckenTyp.HasValue && Teilstrecke.Medium != Talrovel.Common.Domaintypes.Hydraulik.Medium.Luft)
                {
                    return TryGetTeilstreckenTypSpezifischeOption(Merkmale.TeilstreckenTyp.Value, Teilstrecke.Medium)?.GetAsDämmung();
                }

                return null;
            }
        }

        protected TeilstreckenTypSpezifischeOption TryGetTeilstreckenTypSpezifischeOption(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            if (medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.Luft)
            {
                return null;
            }
            // An invalid type/medium pair yields null instead of reaching the injected resolver.
            if (!TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(teilstreckenTyp, medium))
            {
                return null;
            }
            return GetTeilstreckenTypSpezifischeOption(teilstreckenTyp, medium);
        }

        protected abstract LocalizedObject<Dämmung> WähleDämmung();

        protected LocalizedObject<Dämmung> ErzeugeLocalizedDämmung(Dämmung dämmung)
        {
            // The null-forgiving .Value throws if the section has no type; UpdateDämmung only
            // calls this when a type is present. A null insulation gets a null description.
            return new LocalizedObject<Dämmung>(dämmung, dämmung?.GetDämmungsBeschreibung(ProductData.ProduktfolgeProvider, Merkmale.TeilstreckenTyp!.Value));
        }

        protected override void OnSetModel()
        {
            base.OnSetModel();

            // Must run before the pickers are built, because their lambdas read the cached
            // provider, series list and diameter list.
            UpdateCachedValues();

            // **** Teilstreckentyp ****
            Teilstreckentyp = new PickerViewModel<TeilstreckenTyp?>(
                () => TryGetAvailableTeilstreckenTypen(Teilstrecke.Medium).Cast<TeilstreckenTyp?>(),
                () => Merkmale.FestgelegterTeilstreckenTyp ?? Merkmale.TeilstreckenTypAusZeichnung,
                value =>
                {
                    // The old series and insulation belong to the previous type, so they are
                    // cleared before UpdateCachedValues. The rebuilt diameter list and insulation
                    // then use the new default series and type-specific option.
                    // UpdateFestgelegteNennweite runs last to drop a fixed diameter the new series
                    // lacks.
                    Merkmale.FestgelegterTeilstreckenTyp = value;
                    UpdateDefaultRohrfolgeId();
                    Merkmale.FestgelegteRohrFolgeId = null;
                    Merkmale.FestgelegteDämmung = null;
                    UpdateCachedValues();
                    UpdateFestgelegteNennweite();
                    OnTeilstreckenTypChanged();
                },
                () => Merkmale.FestgelegterTeilstreckenTyp != null)
            {
                CanAvailableItemsVary = true
            };

            // **** Bauabschnitt ****
            Bauabschnitt = BauabschnittFactory();
            Bauabschnitt.Initialize(
                () => Merkmale.BauabschnittId != null ? new Bauabschnitt(Merkmale.BauabschnittId) : null,
                value => { Merkmale.BauabschnittId = value?.Name; },
                () => Merkmale.BauabschnittId != null);

            // **** Rohrfolge ****
            Rohrfolge = new RohrfolgenAuswahlPickerViewModel(ProductData, ManufacturerRepository, () => _availableRohrfolgen,
                () => _availableRohrfolgen.SingleOrDefault(produktfolge => produktfolge.Id == SelectedRohrFolgeId),
                value =>
                {
                    // Selecting nothing clears the user series, and SelectedRohrFolgeId falls back
                    // to the default. The diameter check then reruns against whichever series is
                    // now in effect.
                    Merkmale.FestgelegteRohrFolgeId = value != null ? value.Id : null;
                    UpdateFestgelegteNennweite();
                },
                () => Merkmale.FestgelegteRohrFolgeId != null)
            {
                CanAvailableItemsVary = true
            };

            // **** Nennweite ****
            Nennweite = new PickerViewModel<NennweitenAuswahlItem>(
                () => _auswählbareNennweiten,
                () => FestgelegteNennweite,
                value => { Merkmale.FestgelegteNennweite = value is null || value.Equals(NennweitenAuswahlItem.NullObjektNennweite) || Teilstrecke.IstBauteilInterneTeilstrecke ? null : value.Nennweite; },
                () => Merkmale.FestgelegteNennweite != null)
            {
                CanAvailableItemsVary = true
            };

            Dämmungstyp = new PickerViewModelMitAuswahlEditor<LocalizedObject<Dämmung>, TeilstreckeEditorViewModel>(
                Enumerable.Empty<LocalizedObject<Dämmung>>,
                () => _localizedDämmung,
                value =>
                {
                    Merkmale.FestgelegteDämmung = value?.Key;
                    // Refreshes the cached display object, which the picker returns as its current
                    // value.
                    UpdateDämmung();
                },
                () => Merkmale.FestgelegteDämmung != null,
                (_, _) => WähleDämmung(),
                () => Merkmale.TeilstreckenTyp.HasValue && Teilstrecke.Länge > Länge.Zero);
        }

        protected virtual void OnTeilstreckenTypChanged()
        { }

        private IEnumerable<TeilstreckenTyp> TryGetAvailableTeilstreckenTypen(Medium medium)
        {
            // Luft sections get no selectable type, so the later series, diameter and insulation
            // lookups stay empty for them.
            if (medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.Luft)
            {
                return Enumerable.Empty<TeilstreckenTyp>();
            }
            return GetAvailableTeilstreckenTypen(medium);
        }

        private void UpdateCachedValues()
        {
            // The order matters: the provider must be current before the series list and default
            // id are read. The default id must be set before the diameter list, which reads it
            // through SelectedRohrFolgeId.
            _rohrfolgeProvider = GetRohrfolgeProvider();

            _availableRohrfolgen = GetAvailableRohrfolgen().ToArray();
            // The null check is needed because the Rohrfolge picker does not exist yet on the
            // first call from OnSetModel.
            Rohrfolge?.ClearAvailableItemsCache();

            UpdateDefaultRohrfolgeId();

            UpdateAuswählbareNennweiten();

            UpdateDämmung();
        }

        protected void UpdateDefaultRohrfolgeId()
        {
            // With no type, the previous default stays in place; SelectedRohrFolgeId ignores it in
            // that case.
            if (Merkmale.TeilstreckenTyp.HasValue)
            {
                _defaultRohrfolgeId = _rohrfolgeProvider.GetDefaultRohrfolgeId(Merkmale.TeilstreckenTyp.Value, Teilstrecke.Medium);
            }
        }

        private void UpdateDämmung()
        {
            // Skipped for an untyped section because ErzeugeLocalizedDämmung needs a type value;
            // the previous cached value is kept.
            if (Merkmale.TeilstreckenTyp.HasValue)
            {
                _localizedDämmung = ErzeugeLocalizedDämmung(Dämmung);
            }
        }

        private IEnumerable<IProduktfolge> GetAvailableRohrfolgen()
        {
            if (Merkmale.TeilstreckenTyp == null)
            {
                return Enumerable.Empty<IProduktfolge>();
            }
            return _rohrfolgeProvider.GetRohrfolgen(Merkmale.TeilstreckenTyp.Value, Teilstrecke.Medium).ToArray();
        }
    }

    /// <summary>
    /// Describes an edit made through the pipe section grid, naming the edited property, the
    /// affected sections, and whether every grid should refresh.
    /// </summary>
    public class TeilstreckenPropertyGridEditedEventArgs : EventArgs
    {
        public string PropertyName { get; }

        public bool RefreshAllPropertyGrids { get; }

        public IEnumerable<Teilstrecke> EditedTeilstrecken { get; }

        public TeilstreckenPropertyGridEditedEventArgs(string propertyName, IEnumerable<Teilstrecke> editedTeilstrecken, bool refreshAllPropertyGrids)
        {
            PropertyName = propertyName;
            RefreshAllPropertyGrids = refreshAllPropertyGrids;
            // Copies the sequence to an array, so later changes to the caller's source do not
            // alter the event. A null sequence throws ArgumentNullException.
            EditedTeilstrecken = editedTeilstrecken.ToArray();
        }
    }
}
