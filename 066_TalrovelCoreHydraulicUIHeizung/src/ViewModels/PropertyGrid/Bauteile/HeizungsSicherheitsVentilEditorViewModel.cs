/*
 * Shows a heating safety valve's response pressure, the valve setting derived from it and the
 * maximum heat output of the generator in a property grid. All three are read through Produkt,
 * which takes the product from the product link when it is a safety valve and otherwise uses the
 * model's own product. The response pressure drives the rest: the setting is looked up from it on
 * the product's pressure curve, and setting it snaps the input to a curve value stored in
 * Merkmale. Changing the product clears that stored pressure and the model's product before the
 * base handling runs.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;

public class HeizungsSicherheitsVentilEditorViewModel : HeizungsTerminierungsBauteilEditorViewModel
{
    /// <summary>
    /// Casts Model on each access, so a Model of another type throws here and in every member built
    /// on it.
    /// </summary>
    private HeizungsSicherheitsVentil SicherheitsVentil => (HeizungsSicherheitsVentil)Model;

    public HeizungsSicherheitsVentilMerkmale Merkmale => SicherheitsVentil.Merkmale;

    /// <summary>
    /// A link product of another type gives null from the as cast and falls back to the model's
    /// product, as does a missing link.
    /// </summary>
    private IHeizungsSicherheitsVentil? Produkt => ProduktfolgeUndDatanormLink?.TryGetProdukt() as IHeizungsSicherheitsVentil ?? SicherheitsVentil.Produkt;

    [Display(
        Name = nameof(Resources.HeizungsSicherheitsVentilEditorViewModel_MaximaleHeizleistungThermischererzeuger),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten),
        Order = 124)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public Leistung? MaximaleHeizleistungThermischererzeuger => Produkt?.WärmeerzeugerKennlinien?.Kennlinie?.MaximalerYWert;

    [Display(
        Name = $"{nameof(Resources.VolumenstromReglerEditorViewModel_Einstellwert)}",
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten),
        Order = 123)]
    [IstErgebnisProperty]
    [ReadOnly(true)]
    public string? VentileinstellungsProperty
    {
        get
        {
            // No response pressure means no product or no curve to take one from, so the product
            // dereferences below only run when one is set.
            if (AnsprechdruckInBarCurrentValue == null)
            {
                return null;
            }

            // A product without generator curves or a pressure curve yields null.
            if (Produkt?.WärmeerzeugerKennlinien?.AnsprechdruckKennlinie is not { } kennlinie)
            {
                return null;
            }

            // Looks up the valve setting for the pressure on the curve and formats that setting
            // for display.
            var einstellung = kennlinie.GetVentilEinstellung(AnsprechdruckInBarCurrentValue.Value);
            return einstellung.GetEinstellungAsString();
        }
    }

    [Display(
        Name = nameof(Resources.HeizungsSicherheitsVentilEditorViewModel_Ansprechdruck),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten),
        Order = 122)]
    [IstEingabeOptional]
    [IstErgebnisProperty]
    public Druck? AnsprechdruckInBarCurrentValue
    {
        get
        {
            // Without a user-set pressure, a product without generator curves or a pressure curve
            // has no pressure to take.
            if (Produkt == null || (Merkmale.FestgelegterAnsprechDruck == null && Produkt.WärmeerzeugerKennlinien?.AnsprechdruckKennlinie == null))
            {
                return null;
            }

            // The shown pressure comes from the model's GetAnzusetzendenAnsprechDruck for the
            // resolved product, not directly from Merkmale.
            return SicherheitsVentil.GetAnzusetzendenAnsprechDruck(Produkt);
        }
        set
        {
            // Input is snapped: the value is turned into a valve setting and the curve's pressure
            // for that setting is stored, so the getter may show a different number than was
            // typed. A null value, or a product without a pressure curve, clears the stored
            // pressure instead.
            if (Produkt?.WärmeerzeugerKennlinien?.AnsprechdruckKennlinie is { } kennlinie && value != null)
            {
                var einstellung = kennlinie.GetVentilEinstellung(value.Value);
                var wert = kennlinie.Kennlinie[einstellung];
                Merkmale.FestgelegterAnsprechDruck = wert;
            }
            else
            {
                Merkmale.FestgelegterAnsprechDruck = null;
            }

            OnSetProperty(nameof(AnsprechdruckInBarCurrentValue));
        }
    }

    /// <summary>
    /// The nullable chain yields null when any link is missing, and null compared with 1 is false,
    /// so the row is enabled only for a curve with at least two settings.
    /// </summary>
    public bool AnsprechdruckInBarIsEnabled => Produkt?.WärmeerzeugerKennlinien?.AnsprechdruckKennlinie?.Einstellungen.Count() > 1;
    /// <summary>
    /// True exactly while Merkmale holds a pressure.
    /// </summary>
    public bool AnsprechdruckInBarIsUserValue => Merkmale.FestgelegterAnsprechDruck != null;

    protected override void OnProduktChanged()
    {
        // The stored pressure was snapped to the previous product's curve, so it is dropped. The
        // model's product is cleared as well, which leaves Produkt to resolve through the link
        // alone until it is set again; only then does the base handling run.
        if (Merkmale.FestgelegterAnsprechDruck != null)
        {
            Merkmale.FestgelegterAnsprechDruck = null;
        }

        SicherheitsVentil.SetProdukt(null);
        base.OnProduktChanged();
    }
}
