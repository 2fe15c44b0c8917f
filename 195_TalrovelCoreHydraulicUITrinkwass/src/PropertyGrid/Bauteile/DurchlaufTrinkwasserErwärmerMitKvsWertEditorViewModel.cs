namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile;

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Bauteile = Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

using Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Properties;

/// <summary>
///     ViewModel der Apparats mit festen Kvs-Wert Ewährmers (Wohnungsstation)
/// </summary>
public class DurchlaufTrinkwasserErwärmerMitKvsWertEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
{
    /// <summary>
    /// Die Trinkwasserdimensionierungsoptionen
    /// </summary>
    [TalrovelPropertyGridDependency]
    protected internal Func<TrinkwasserDimensionierungsOptionen> DimensioningOptionsGetter { get; set; }

    /// <summary>
    ///     Zugriff auf die UI - Funktionen für den KVsWert - Editor
    /// </summary>
    [TalrovelPropertyGridDependency]
    protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }
    
    /// <summary>
    ///     Zugriff, ob ein konkretes Produkt über einen Datanorm-Link festgelegt ist
    /// </summary>
    protected bool IsHerstellerNeutralUndKonkretesProdukt => Merkmale.FestgelegterDatanormLink != null;

    /// <summary>
    /// The cast throws if Model is not this heater type; this view model is only valid for that
    /// model.
    /// </summary>
    private DurchlaufTrinkwasserErwärmerMitKvsWert Bauteil
        => (DurchlaufTrinkwasserErwärmerMitKvsWert)Model;

    private DurchlaufTrinkwasserErwärmerMitKvsWertMerkmale Merkmale
        => Bauteil.Merkmale;

    /// <summary>
    ///     Der Kvs Wert
    /// </summary>
    public KvWert? FestgelegterKvWert
    {
        // Null means no fixed Kvs value; the picker then falls back to the assigned product's
        // value.
        get => Merkmale.ApparatMerkmale.FestgelegterKvWert;
        set => Merkmale.ApparatMerkmale.FestgelegterKvWert = value;
    }

    /// <summary>
    ///     Ausgangstemperatur
    /// </summary>
    [Display(Name = nameof(Resources.ThermoBoxEditorViewModel_AusgangsTemperaturCurrentValue_Ausgangstemperatur),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer),
        Order = 2)]
    public Temperatur? AusgangsTemperaturCurrentValue
    {
        // A null stored temperature shows the default flow temperature from the current
        // dimensioning options; the options are read on every get, so later changes to them show
        // up.
        get => Merkmale.VorlaufTemperatur ?? DimensioningOptionsGetter.Invoke().PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
        set
        {
            // Setting null removes the user value, and the getter falls back to the options
            // default again.
            Merkmale.VorlaufTemperatur = value;
            OnSetProperty(nameof(AusgangsTemperaturCurrentValue));
        }
    }

    /// <summary>
    ///     Zugriff ob der Ausgangstemperatur einen User - Wert enthält
    /// </summary>
    public bool AusgangsTemperaturIsUserValue => Merkmale.VorlaufTemperatur.HasValue;

    /// <summary>
    ///     Kvs Wert Editor ViewModel
    /// </summary>
    [Display(Name = nameof(Resources.DurchlaufTrinkwasserErwärmerMitKvsWertEditorViewModel_KvsWert_Kvs_Wert),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
        Order = 3)]
    public KvsWertPickerViewModel KvsWert { get; set; }

    /// <summary>
    ///     Über den Setzen der <see cref="Bauteile.BasisBauteilPropertyEditorViewModel.Model" /> befüllt.
    /// </summary>
    protected override void OnSetModel()
    {
        // The base must set up the model first, because the picker reads Merkmale and product data
        // through it.
        base.OnSetModel();

        KvsWert = KvsWertPickerViewModel.Create(
            getFestgelegterKvWert: () =>
            {
                // Order of precedence: fixed value, then nothing if no concrete product is linked,
                // then the product's Kvs value.
                var kvWert = FestgelegterKvWert;

                if (kvWert != null)
                {
                    return FestgelegterKvWert;
                }

                // Without a Datanorm link no product value can apply, so a stale fixed value is
                // cleared here as well.
                if (!IsHerstellerNeutralUndKonkretesProdukt)
                {
                    FestgelegterKvWert = null;
                    return null;
                }

                // Null if no link is set, the product is not found, or the repository returns no
                // product.
                var produkt = TryGetTwe()?.KvWert;
                return produkt;
            },
            setFestgelegterKvWert: value => FestgelegterKvWert = value,
            getForKvErmittlungProductData: s => KvWertEditorFunctions.ShowKvWertBerechnungDialog(s),
            getIsHerstellerNeutralUndKonkretesProdukt: () => IsHerstellerNeutralUndKonkretesProdukt,
            getIsUserValue: () => FestgelegterKvWert.HasValue);
    }

    /// <summary>
    ///     Versuch die KVWerte vom ersten Produkt zu erhalten.
    /// </summary>
    protected IWohnungsWasserStationMitKvsWert TryGetTwe()
    {
        // No link means no product to look up, so the repository is not queried.
        if (Merkmale.FestgelegterDatanormLink == null)
        {
            return null;
        }

        IWohnungsWasserStationMitKvsWert model = null;
        // A missing product is not an error here; the caller just gets null and shows no product
        // value.
        try
        {
            // Only the first match is used if the link yields more than one product.
            model = ProductData.TechnischeDatenRepository.GetProdukte<IWohnungsWasserStationMitKvsWert>(new[] { Merkmale.FestgelegterDatanormLink })
                .FirstOrDefault();
        }
        catch (ProduktNotFoundException)
        {
            // nichts zu tun
        }

        return model;
    }

    /// <summary>
    ///     Bei einem Produktwechsel wird der festgelegte Kv-Wert gelöscht.
    /// </summary>
    protected override void OnProduktChanged()
    {
        // Cleared before the base handles the change, so the new product's Kvs value is not hidden
        // by a value set for the old one.
        FestgelegterKvWert = null; // bei Produktwechseln muss dieser Wert gelöscht werden, da DatenNormLink unterschiedlich

        base.OnProduktChanged();
    }
}
