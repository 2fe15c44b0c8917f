using Talrovel.Common.Domaintypes;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Material;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.TechnicalData.Tresore;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Editor for a flush-mounted outlet box whose four choices (installation, housing, electrical,
    /// tap fitting) are limited to combinations present in the catalogue product set.
    /// </summary>
    public class TresorEditorViewModel : GenericEinzelVerbraucherEditorViewModel<Tresor>
    {
        #region Felder
	    private ITresor[] _alleTresorProdukte;
	    private DatanormLinkAuswahlItem[] _auswählbareEntnahmeArmaturen;
	    private HashSet<Installation> _verfügbareEinbausituationen;
	    private HashSet<Housing> _verfügbareGehäuse;
	    private HashSet<Electrical> _verfügbareElektroWerte;
	    #endregion

	    #region HilfaProduktacheigenaschaften
	    /// <summary>
	    /// Ermittelt das Bauteil.
	    /// </summary>
	    private Tresor Bauteil => (Tresor)Model;

	    /// <summary>
	    /// Ermittelt die <see cref="TresorMerkmale" /> des Bauteils.
	    /// </summary>
	    public TresorMerkmale Merkmale => Bauteil.Merkmale;
	    
	    /// <summary>
	    /// ermittelt die Menge der im Assoziationsraum definierten Tresor Produkte
	    /// </summary>
	    private ITresor[] AlleTresorProdukte => _alleTresorProdukte ??= TresorAuslegung.GetAlleTresorProdukte(Bauteil, ProductData).ToArray();

		/// <summary>
		/// Ermittelt bzw setzt die im PickerViewModel <see cref="Einbausituation"/>>
		/// hinterlegte Auswahl für die technische Einbausituation des Bauteils.
		/// </summary>
		[Display
	(
		Name = nameof(Resources.Tresor_Einbausituation), ResourceType = typeof(Resources),
		GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
		Order = 30
	)]
	    public EnumPickerViewModel<Installation?> Einbausituation { get; set; }

	    /// <summary>
	    /// Ermittelt bzw setzt die im PickerViewModel <see cref="Gehäuse"/>>
	    /// hinterlegte Auswahl für die Art des Gehäuses.
	    /// </summary>
	    [Display
	(
		Name = nameof(Resources.Tresor_Gehäuse), ResourceType = typeof(Resources),
		GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
		Order = 31
	)]
	    public EnumPickerViewModel<Housing?> Gehäuse { get; set; }

	    /// <summary>
	    /// Ermittelt bzw setzt die im PickerViewModel <see cref="Elektro"/>>
	    /// hinterlegte Auswahl für die elektrische Ausstattung.
	    /// </summary>
	    [Display
	(
		Name = nameof(Resources.Tresor_Elektro), ResourceType = typeof(Resources),
		GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
		Order = 32
	)]
	    public EnumPickerViewModel<Electrical?> Elektro { get; set; }

	    /// <summary>
	    /// Ermittelt bzw setzt die im PickerViewModel <see cref="EntnahmeArmaturLink"/>>
	    /// hinterlegte Auswahl für die Entnahmearmatur.
	    /// </summary>
		[Display
	(
		Name = nameof(Resources.Tresor_Wasser), ResourceType = typeof(Resources),
		GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
		Order = 33
	)]
	    public PickerViewModel<DatanormLinkAuswahlItem> EntnahmeArmaturLink { get; set; }

	    /// <summary>
	    /// Ermittelt die festgelegte Entnahmearmatur als ausgewählter Datensatz der Combobox.
	    /// </summary>
	    private DatanormLinkAuswahlItem FestgelegteEntnahmeArmatur
	    {
		    get
		    {
			    // With no stored link the empty entry is returned, matching the first item of the
			    // list so the combo box shows "no selection".
			    if (Merkmale.EntnahmeArmaturLink != null)
			    {
				    return new DatanormLinkAuswahlItem(Merkmale.EntnahmeArmaturLink, this.MaterialRepository);
			    }

			    return DatanormLinkAuswahlItem.NullObjektDatanormLink;
		    }
	    }

		/// <summary>
		/// Vorwand lässt für dieses Bauteil keine aktive bzw überhaupt keine Produktwahl zu.
		/// Die Festlegung ist standardmäßig deaktiviert.
		/// </summary>
		[Display(Name = "")]
	    [ReadOnly(true)]
	    [Browsable(false)]
	    public override PickerViewModel<IPickerRecord> Vorwandsystem { get; set; }
	    #endregion

	    #region Properties - Welche verfügbar sind
		/// <inheritdoc />
	    protected override void OnSetModel()
	    {
		    base.OnSetModel();
		    
		    var label = UI.Trinkwasser.Properties.Resources.Enum_KeineAuswahl;
		    // Every setter calls UpdatePickerCombos so the other pickers' allowed values follow at
		    // once; CanAvailableItemsVary tells the picker its list may change.
		    Einbausituation = new(() => Merkmale.Einbausituation, 
			    value => { Merkmale.Einbausituation = value; this.UpdatePickerCombos(); },
			    () => Merkmale.Einbausituation.HasValue,
			    addNoSelection: true, noSelectionDisplayName: label, canSelectEnumValue: CanSelectInstallationEnumValue)
			    {CanAvailableItemsVary = true};

		    Gehäuse = new(() => Merkmale.Gehäuse, 
			    value => { Merkmale.Gehäuse = value; this.UpdatePickerCombos(); },
			    () => Merkmale.Gehäuse.HasValue,
				    addNoSelection: true, noSelectionDisplayName: label, canSelectEnumValue: CanSelectHousingEnumValue)
			    {CanAvailableItemsVary = true};

		    Elektro = new(() => Merkmale.Elektro, 
			    value => { Merkmale.Elektro = value; UpdatePickerCombos(); },
			    () => Merkmale.Elektro.HasValue,
				    addNoSelection: true, noSelectionDisplayName: label, canSelectEnumValue: CanSelectElectricalEnumValue)
			    {CanAvailableItemsVary = true};

		    // The fitting list must exist before the picker is built, because its item source
		    // reads this array; the picker is still null at this point, so the cache clear inside
		    // is skipped.
		    UpdateAuswählbareEntnahmeArmaturen();

		    EntnahmeArmaturLink = new(() => _auswählbareEntnahmeArmaturen, () => FestgelegteEntnahmeArmatur,
			    value =>
			    {
				    // The empty entry and null both clear the stored link, so no placeholder link
				    // is ever saved.
				    Merkmale.EntnahmeArmaturLink = value == null || value.Equals(DatanormLinkAuswahlItem.NullObjektDatanormLink) ? null : value.DatanormLink;
				    UpdatePickerCombos();
			    }, () => Merkmale.EntnahmeArmaturLink != null)
			    {CanAvailableItemsVary = true};
	    }

	    private HashSet<Installation> VerfügbareEinbausituationen
	    {
		    get
		    {
			    if (_verfügbareEinbausituationen == null)
			    {
				    // Each picker filters by all other choices but ignores its own, so the user
				    // can still switch to any value that fits the rest. Example: with housing A
				    // chosen, installation offers every installation that some housing-A product
				    // has.
				    ITresor[] tmp = GetFilteredTresorProdukte(ignoreEinbausituation: true).ToArray();
				    _verfügbareEinbausituationen = (from t in tmp select t.Installation).Distinct().ToHashSet();
			    }
			    return _verfügbareEinbausituationen;
		    }
	    }

	    private bool CanSelectInstallationEnumValue(Installation? enumValue)
	    { 
		    // The empty choice is always selectable, so the user can clear a value even when no
		    // product fits the current combination.
		    if (!enumValue.HasValue)
		    { 
			    return true;
		    }
		    return VerfügbareEinbausituationen.Contains(enumValue.Value); 
	    }

        private HashSet<Housing> VerfügbareGehäuse 
        {
            get
            {
                if (_verfügbareGehäuse == null)
                {
                    ITresor[] tmp = GetFilteredTresorProdukte(ignoreGehäuse: true).ToArray();
                    _verfügbareGehäuse = (from t in tmp select t.Housing).Distinct().ToHashSet();
                }
                return _verfügbareGehäuse;
            }
        }

		private bool CanSelectHousingEnumValue(Housing? enumValue)
        {
            if (!enumValue.HasValue)
            {
                return true;
            }

            return VerfügbareGehäuse.Contains(enumValue.Value);
        }

        private HashSet<Electrical> VerfügbareElektroWerte  
        {
            get
            {
                if (_verfügbareElektroWerte == null)
                {
                    ITresor[] tmp = GetFilteredTresorProdukte(ignoreElektro: true).ToArray();
                    _verfügbareElektroWerte = (from t in tmp select t.Electrical).Distinct().ToHashSet();
                }
                return _verfügbareElektroWerte;
            }
        }

		private bool CanSelectElectricalEnumValue(Electrical? enumValue)
        {
            if (!enumValue.HasValue)
            {
                return true;
            }

            return VerfügbareElektroWerte.Contains(enumValue.Value);
        }
        #endregion

        #region Methoden - AuswählbareArmaturen
        /// <summary>
        /// Aktualisiert die Liste der Entnahmearmaturen zu Tresoren.
        /// </summary>
        private void UpdateAuswählbareEntnahmeArmaturen()
        {
	        _auswählbareEntnahmeArmaturen = this.BerechneAuswählbareEntnahmeArmaturen().ToArray();

	        // Null check is needed because this also runs from OnSetModel before the picker
	        // exists.
	        EntnahmeArmaturLink?.ClearAvailableItemsCache();
        }
        
        /// <summary>
        /// Berechnet die Liste der Entnahmearmaturen für den Tresor.
        /// </summary>
        /// <returns>Gibt die Aufzählung <see cref="DatanormLinkAuswahlItem"/> zurück.</returns>
        private IEnumerable<DatanormLinkAuswahlItem> BerechneAuswählbareEntnahmeArmaturen()
        {
	        var items = new List<DatanormLinkAuswahlItem>();

	        var alleVerfAnschluesse = GetFilteredTresorProdukte(ignoreEntnahmeArmaturLink: true).ToArray();
	        // Products without a water fitting give null here, which becomes one item with a null
	        // link; Distinct keeps only one of them.
	        foreach (var tresor in alleVerfAnschluesse.Select(t => t.ArticleLinkWater).Distinct().ToArray())
	        {
		        items.Add(new DatanormLinkAuswahlItem(tresor?.ToDatanormLink(), this.MaterialRepository));
	        }
	 
			var liste = items.OrderBy(ai => ai.Bezeichnung).ToList();
			// The empty entry is inserted after sorting so it always stays first, ahead of named
			// fittings.
			liste.Insert(0, DatanormLinkAuswahlItem.NullObjektDatanormLink);
	        
	        return liste;
        }

        /// <summary>
        /// Ermittelt die Menge der gemäß angegebener Filter von gefilterten Tresor Produkten.
        /// </summary>
        /// <param name="ignoreEinbausituation">Optional. Falls Wert true ist wird der Filter für die Einbausituation ignoriert.
        /// Falls Wert false ist wird der Filter für die Einbausituation beachtet.</param>
        /// <param name="ignoreGehäuse">Optional. Falls Wert true ist wird der Filter für die Gehäuse ignoriert.
	    /// Falls Wert false ist wird der Filter für Gehäuse beachtet.</param>
        /// <param name="ignoreElektro">Optional. Falls Wert true ist wird der Filter Elektro ignoriert.
        /// Falls Wert false ist wird der Filter für Elektro beachtet.</param>
        /// <param name="ignoreEntnahmeArmaturLink">Optional. Falls Wert true ist wird der Filter für Entnahmearmatur ignoriert.
        /// Falls Wert false ist wird der Filter für Entnahmearmatur beachtet.</param>
        /// <returns>Menge der gefilterten ITresor Produkte.</returns>
        private IEnumerable<ITresor> GetFilteredTresorProdukte(
            bool ignoreEinbausituation = false,
            bool ignoreGehäuse = false, 
            bool ignoreElektro = false,
            bool ignoreEntnahmeArmaturLink = false)
        {
	        // Converted once outside the lambda so the conversion does not repeat for every
	        // product.
	        Talrovel.Material.Articles.Contract.Model.ArticleLink articleLink = Merkmale.EntnahmeArmaturLink?.ToArticleLink();

	        // A filter left empty (null) matches every product, so an unset choice never narrows
	        // the other pickers.
	        return AlleTresorProdukte.Where(p =>
		        (ignoreEinbausituation || (!Merkmale.Einbausituation.HasValue || p.Installation == Merkmale.Einbausituation)) &&
		        (ignoreGehäuse || (!Merkmale.Gehäuse.HasValue || p.Housing == Merkmale.Gehäuse)) &&
		        (ignoreElektro || (!Merkmale.Elektro.HasValue || p.Electrical == Merkmale.Elektro)) &&
		        (ignoreEntnahmeArmaturLink || (articleLink is null || articleLink.Equals(p.ArticleLinkWater))))
		        .ToArray();
        }
        #endregion

		/// <inheritdoc />
		protected override void OnProduktChanged()
        {
	        // The base handling runs first so the caches below are rebuilt from the newly chosen
	        // product.
	        base.OnProduktChanged();
	        
	        // Einstellungen für das neue Produkt zurücksetzen
	        this.Merkmale.Einbausituation = null;
            this.Merkmale.Gehäuse = null;
            this.Merkmale.Elektro = null;
            this.Merkmale.EntnahmeArmaturLink = null;

            this.UpdatePickerCombos();
        }

        /// <summary>
        /// Aktualisiert die Liste der verwendeten Combos.
        /// </summary>
        private void UpdatePickerCombos()
        {
	        // Every cache is dropped on each change because any one choice alters the options of
	        // all the others; a stale set would offer or block wrong values.
	        _alleTresorProdukte = null;
	        
	        _verfügbareEinbausituationen = null;
	        _verfügbareGehäuse = null;
	        _verfügbareElektroWerte = null;

            // The pickers hold their own item caches, so the hash sets above being reset is not
            // enough for the combo boxes to refresh.
            Einbausituation.ClearAvailableItemsCache();
            Gehäuse.ClearAvailableItemsCache();
            Elektro.ClearAvailableItemsCache();

	        UpdateAuswählbareEntnahmeArmaturen();
        }
    }
}
