namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Properties;

/// <summary>
///     ViewModel der Druckregulierungseinheit
/// </summary>
public abstract class DruckRegulierungsEinheitEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
{
    /// <summary>
    ///     Zugriff auf die anzuzeigende Druckregulierungseinheit
    /// </summary>
    protected IDruckRegulierungsEinheit DruckRegulierungsEinheit => (IDruckRegulierungsEinheit)Model;

    /// <summary>
    ///     Zugriff auf die Merkmale der Druckregulierungseinheit
    /// </summary>
    protected DruckRegulierungsEinheitMerkmale Merkmale => DruckRegulierungsEinheit.Merkmale;

    /// <summary>
    ///     Zugriff auf das StartBauteil
    /// </summary>
    protected StartBauteilMerkmale StartBauteil => Merkmale.StartBauteil;

    /// <summary>
    ///     Ermittelt den Mindestversorgungsdruck nach Regeln der Druckerhöhung [true] oder nach DIN 1988 [false]
    /// </summary>
    [Display(Name = nameof(Resources.LöschwasserübergabestationEditorViewModel_MindestVersorgungsdruckNachRegelnDerDruckerhöhung_Ausgangsdruck),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten),
        Order = 3,
        Description = nameof(Resources.DruckRegulierungsEinheitEditorViewModel_MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue_Ermittelt_den_Mindestversorgungsdruck_nach_den_Regeln_der_Druckerhöhung_))]
    public virtual bool? MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue
    {
        // A null stored value falls back to the unit's default, so the grid never shows an empty
        // choice here.
        get => StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln ??
               DruckRegulierungsEinheit.DefaultWertFürNachRegelnDerDruckerhöhungErmitteln;

        // A null from the grid is replaced by the default, so the stored flag is never left null
        // by this setter.
        set
        {
            StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln =
                value ?? DruckRegulierungsEinheit.DefaultWertFürNachRegelnDerDruckerhöhungErmitteln;
            // Clearing the computed minimum supply pressure marks it stale, so the results field
            // is recomputed from the new rule and an old result is not shown.
            StartBauteil.BerechneterMindestVersorgungsdruck = null;

            // erzwinge etwas, damit das Ergebnis - Feld neu berechnet wird
            OnSetProperty(nameof(MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue));
        }
    }

    /// <summary>
    ///     Zugriff, ob der Mindestversorgungsdruck nach den Regeln der Druckerhöhung ermittelt wird. (nur für die UI-Farbe)
    /// </summary>
    public bool MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnIsUserValue
        => (StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln ??
            DruckRegulierungsEinheit.DefaultWertFürNachRegelnDerDruckerhöhungErmitteln) !=
           DruckRegulierungsEinheit.DefaultWertFürNachRegelnDerDruckerhöhungErmitteln;

    /// <summary>
    ///     Die berechnete Fließdruck (Verbraucher Eingangsdruck). Wird für die Versorgungsdruckberechnung verwendet.
    /// </summary>
    [IstErgebnisProperty]
    [Display(Name = nameof(Resources.DruckRegulierungsEinheitEditorViewModel_BerechneterFließdruck_Eingangsdruck),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.DruckMindererEditorViewModel_GroupName_Ergebnisse),
        Order = 98,
        Description = nameof(Resources.DruckRegulierungsEinheitEditorViewModel_BerechneterFließdruck_Berechneter_Eingangsdruck))]
    [Description]
    public virtual Druck? BerechneterFließdruck => DruckRegulierungsEinheit.Verbraucher.Single()
        .BerechneterEingangsdruck;

    /// <summary>
    ///     Ergebnis für die Berechnung des Sicherheitssystemaus
    /// </summary>
    [IstErgebnisProperty]
    [Display(Name = nameof(Resources.DruckRegulierungsEinheitEditorViewModel_BerechneterMindestVersorgungsdruck_Ausgangsdruck),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.DruckMindererEditorViewModel_GroupName_Ergebnisse),
        Order = 99,
        Description = nameof(Resources.DruckRegulierungsEinheitEditorViewModel_BerechneterMindestVersorgungsdruck_Berechneter_Ausgangsdruck))]
    [Description]
    public virtual Druck? BerechneterMindestVersorgungsdruck => StartBauteil.BerechneterMindestVersorgungsdruck;

    /// <summary>
    ///     Die (feste) geodätische Höhe
    /// </summary>
    [Display(Name = nameof(Resources.DruckRegulierungsEinheitEditorViewModel_GeodätischeHöheCurrentValue_Feste_geod_Höhe),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
        Order = 55)]
    public Länge? GeodätischeHöheCurrentValue
    {
        // Reads the height from the single draw-off point; the start component gets the same value
        // in the setter, so both stay equal as long as it is edited only here.
        get => DruckRegulierungsEinheit.Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe;
        set
        {
            // Both heights must be written together, or the draw-off point and the start component
            // would be calculated with different geodetic heights.
            DruckRegulierungsEinheit.Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe = value;
            // Null is passed on to both as well, which removes the fixed height on each.
            DruckRegulierungsEinheit.Merkmale.StartBauteil.GeodätischeHöhe = value;
            /// erzwinge etwas, damit die Ziehharmonika neu berechnet wird
            OnSetProperty(nameof(GeodätischeHöheCurrentValue));
        }
    }

    /// <summary>
    ///     Zugriff, ob die geodätische Höhe einen Uservalue besitzt.
    /// </summary>
    public bool GeodätischeHöheIsUserValue => DruckRegulierungsEinheit.Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe
        .HasValue;
}
