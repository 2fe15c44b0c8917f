namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile;

using System.ComponentModel.DataAnnotations;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Ui.PropertyGrids.Attributes;
using Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Properties;

/// <summary>
///     Basisklasse des ViewModels des <see cref="EinzelVerbraucherPw" />
/// </summary>
public abstract class EinzelVerbraucherBaseEditorViewModel<TEinbauteil> : VerbraucherEditorViewModel
{
    /// <summary>
    /// Cached when the model is set and when the product changes; it is not recomputed on every
    /// get.
    /// </summary>
    private Druck _mindestFließDruckAusProduktZuweisung;

    /// <summary>
    ///     Der aus Produktzuweisung berechnete Volumenstrom
    /// </summary>
    protected Volumenstrom VolumenstromAusProduktZuweisung;

    /// <summary>
    ///     Gibt die fest dekorierten Merkmale zurück.
    /// </summary>
    protected abstract EinzelVerbraucherMerkmale GetMerkmale();
    
    /// <summary>
    ///     Gibt das Medium zurück
    /// </summary>
    protected abstract Medium GetMedium();

    /// <summary>
    /// Gibt die Merkmale der Basis-Klasse zurück
    /// </summary>
    protected override VerbraucherMerkmale VerbraucherMerkmale => Merkmale;

    /// <summary>
    /// Resolved through the abstract GetMerkmale on every access, so derived classes decide which
    /// features are used.
    /// </summary>
    private ZapfStellenMerkmale AnschlussMerkmale => Merkmale.ZapfStelle;

    private EinzelVerbraucherMerkmale Merkmale => GetMerkmale();

    /// <summary>
    ///     Initialisiert die bindbaren Properties denen das Model zugewiesen wurde.
    /// </summary>
    protected override void OnSetModel()
    {
        // The product-based defaults must be computed after the base has set the model, since they
        // depend on its product and medium.
        base.OnSetModel();
        UpdateProduktAbhängigeProperties();
    }

    /// <summary>
    ///     Mindestfließdruck an der Zapf- oder Löschventilstelle
    /// </summary>
    [Display(Name = nameof(Resources.EinzelVerbraucherBaseEditorViewModel_FließdruckCurrentValue_Mindestfließdruck),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.LöschwasserübergabestationEditorViewModel_VolumenstromCurrentValue_Anschluss),
        Order = 14)]
    public Druck? FließdruckCurrentValue
    {
        // A null user value falls back to the pressure derived from the assigned product.
        get => AnschlussMerkmale.MindestFließDruck ?? _mindestFließDruckAusProduktZuweisung;
        set
        {
            // The write is ignored when the field is disabled, but the change notification is
            // still raised so the grid shows the actual value again.
            SilentlySetFließdruckCurrentValue(value);
            OnSetProperty(nameof(FließdruckCurrentValue));
        }
    }

    private void SilentlySetFließdruckCurrentValue(Druck? value)
    {
        // Only manufacturer-neutral material with no external value accepts a user minimum flow
        // pressure.
        if (FließdruckIsEnabled)
        {
            AnschlussMerkmale.MindestFließDruck = value;
        }
    }

    /// <summary>
    ///     Wird vom UI für die Farbe gesetzt
    /// </summary>
    public bool FließdruckIsUserValue => AnschlussMerkmale.MindestFließDruck.HasValue;

    /// <summary>
    /// Zugriff ob Mindestfließdruck von extern vorgegeben wird
    /// </summary>
    public virtual bool FließdruckIsExternalValue => false;

    /// <summary>
    /// Zugriff auf <code>IsEnabled</code> in der für FließdruckCurrentValue
    /// </summary>
    public virtual bool FließdruckIsEnabled => !FließdruckIsExternalValue && IsHerstellerNeutralesMaterial;

    /// <summary>
    ///     Berechnungsdurchfluss
    /// </summary>
    [Display(Name = nameof(Resources.EinzelVerbraucherBaseEditorViewModel_VolumenstromCurrentValue_Berechnungsdurchfluss),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.LöschwasserübergabestationEditorViewModel_VolumenstromCurrentValue_Anschluss),
        Order = 10)]
    public virtual Volumenstrom? VolumenstromCurrentValue
    {
        // A null user value falls back to the flow rate derived from the assigned product.
        get => AnschlussMerkmale.Volumenstrom ?? VolumenstromAusProduktZuweisung;
        set
        {
            SilentlySetVolumenstromCurrentValue(value);
            OnSetProperty(nameof(VolumenstromCurrentValue));
        }
    }

    private void SilentlySetVolumenstromCurrentValue(Volumenstrom? value)
    {
        if (VolumenstromIsEnabled)
        {
            // For a concrete product, the user flow rate is capped at the product's flow rate; for
            // example 0.3 l/s entered against 0.2 l/s from the product stores 0.2 l/s.
            if (!IsHerstellerNeutralesMaterial && value.HasValue && value.Value > VolumenstromAusProduktZuweisung)
            {
                value = VolumenstromAusProduktZuweisung;
            }

            // Null is stored unchanged and removes the user value.
            AnschlussMerkmale.Volumenstrom = value;
        }
    }

    /// <summary>
    ///     Wird vom UI für die Farbe gesetzt
    /// </summary>
    public bool VolumenstromIsUserValue => AnschlussMerkmale.Volumenstrom.HasValue;

    /// <summary>
    /// Zugriff auf <code>IsEnabled</code> in der für VolumenstromCurrentValue
    /// </summary>
    public virtual bool VolumenstromIsEnabled => !VolumenstromIsExternalValue;

    /// <summary>
    /// Zugriff ob Volumenstrom von extern vorgegeben wird
    /// </summary>
    public virtual bool VolumenstromIsExternalValue => false;

    /// <summary>
    /// Zugiff auf den für den Raumtyp und für die DIN - Methode festgelegten Volumenstrom.
    /// Falls nicht gefunden, dann <code>null</code>.
    /// </summary>
    [Display(Name = nameof(Resources.EinzelVerbraucherBaseEditorViewModel_BerechnungsdurchflussNachDin_Berechnungsdurchfluss_DIN),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.LöschwasserübergabestationEditorViewModel_VolumenstromCurrentValue_Anschluss),
        Order = 12)]
    [HatEmptyWaterMarkText]
    public virtual Volumenstrom? BerechnungsdurchflussNachDin
        => NormVolumenstromRepository.TryGetVolumenstromUndFließdruck(VerbraucherMerkmale.VerbraucherVariante.ToString())?.BerechnungsDurchfluss;

    /// <summary>
    /// Gibt die Methode zur Ermittlung des Berechnungsdurchfluss zurück.
    /// </summary>
    [Display(Name = nameof(Resources.EinzelVerbraucherBaseEditorViewModel_BerechnungsMethode_Berechnungsmethode),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.LöschwasserübergabestationEditorViewModel_VolumenstromCurrentValue_Anschluss),
        Order = 13)]
    public virtual string BerechnungsMethode
    {
        get
        {
            // A user value always wins, whatever the product or DIN values are.
            if (VolumenstromIsUserValue)
            {
                return Resources.PwcBerechnungsMethode_Festgelegter_Wert;
            }

            // If the product flow rate equals the DIN value for this consumer variant, the method
            // counts as DIN, otherwise as manufacturer; if no DIN value exists, the comparison is
            // with null.
            var aktuellerBerechnungsdurchfluss = VolumenstromAusProduktZuweisung;

            if (aktuellerBerechnungsdurchfluss == BerechnungsdurchflussNachDin)
            {
                return Resources.PwcBerechnungsMethode_Nach_DIN;
            }

            return Resources.PwcBerechnungsMethode_Nach_Hersteller;
        }
    }

    /// <summary>
    ///     Die feste geodätische Höhe
    /// </summary>
    [Display(Name = nameof(Resources.EinzelVerbraucherBaseEditorViewModel_GeodätischeHöheInMeterCurrentValue_Feste_geod__Höhe),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.LöschwasserübergabestationEditorViewModel_VolumenstromCurrentValue_Anschluss),
        Order = 15)]
    public virtual Länge? GeodätischeHöheInMeterCurrentValue
    {
        get => AnschlussMerkmale.GeodätischeHöhe;
        set
        {
            AnschlussMerkmale.GeodätischeHöhe = value;
            OnSetProperty(nameof(GeodätischeHöheInMeterCurrentValue));
        }
    }

    /// <summary>
    /// Zugriff, ob die geodätische Höhe einen Uservalue besitzt.
    /// </summary>
    public virtual bool GeodätischeHöheInMeterIsUserValue => AnschlussMerkmale.GeodätischeHöhe.HasValue;

    /// <summary>
    ///     Nach dem Laden eines ESys - Produkt wird diese Methode aufgerufen
    /// </summary>
    protected override void OnProduktChanged()
    {
        // User values are cleared after the base has processed the new product, so the new
        // product's values apply; if a field is disabled its old value is kept.
        base.OnProduktChanged();
        SilentlySetFließdruckCurrentValue(null);
        SilentlySetVolumenstromCurrentValue(null);

        // Recomputed last, so the fallbacks show the new product's values.
        UpdateProduktAbhängigeProperties();
    }

    private void UpdateProduktAbhängigeProperties()
    {
        // Both values depend on the current medium and the assigned product, so they must be
        // refreshed together.
        _mindestFließDruckAusProduktZuweisung = BerechneMindestFließDruckAusProduktZuweisung(GetMedium());
        VolumenstromAusProduktZuweisung = BerechneVolumenstromAusProduktZuweisung(GetMedium());
    }
}
