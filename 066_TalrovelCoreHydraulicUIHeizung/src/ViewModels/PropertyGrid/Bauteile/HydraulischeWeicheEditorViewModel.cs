/*
 * Shows a hydraulic separator's calculated internal mass flow and its product's cross section,
 * content, nominal width and Kv value as read-only grid rows, each read through the model. The
 * product rows are null while no product is set. The only editable row is the return temperature,
 * which is clamped to a fixed Celsius range before being stored in the model's Merkmale, and its
 * IsUserValue flag reflects whether Merkmale holds one. Each setter raises OnSetProperty with its
 * own property name after writing.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;

public class HydraulischeWeicheEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
{
    /// <summary>
    /// These are the bounds in degrees Celsius that the return temperature setter clamps to.
    /// </summary>
    public const double MinRücklaufTempInGradC = 0;
    public const double MaxRücklaufTempInGradC = 350;

    /// <summary>
    /// This is a plain cast of Model, so every row here throws for a model that is not a
    /// HydraulischeWeiche.
    /// </summary>
    protected HydraulischeWeiche HydraulischeWeiche => (HydraulischeWeiche)Model;

    [Display(
        Name = nameof(Resources.HydraulischeWeicheEditorViewModel_InternerMassenstrom),
        Description = nameof(Resources.HydraulischeWeicheEditorViewModel_InternerMassenstrom_Description),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten),
        Order = 110)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public Talrovel.Common.Domaintypes.Hydraulik.Massenstrom? InternerMassenstromInKgProH => HydraulischeWeiche.InternerMassenstrom;

    [Display(
        Name = $"{nameof(Resources.HydraulischeWeicheEditorViewModel_Querschnitt)}",
        ResourceType = typeof(Resources),
        GroupName = $"{nameof(Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten)}",
        Order = 111)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public Talrovel.Common.Domaintypes.Geometrie.Fläche? QuerschnittsflächeInQuadratMillimeter
    {
        get
        {
            // Null while no product is chosen, as are the other product rows below.
            return HydraulischeWeiche.Produkt?.Querschnitt;
        }
    }

    [Display(
        Name = nameof(Resources.ThermischerVerteilerEditorViewModel_Inhalt),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten),
        Order = 112)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public virtual Volumen? Inhalt => HydraulischeWeiche.Produkt?.GetInhalt();

    [Display(
        Name = $"{nameof(Resources.VolumenstromReglerEditorViewModel_Nennweite)}",
        ResourceType = typeof(Resources),
        GroupName = $"{nameof(Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten)}",
        Order = 113)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public string? Nennweite
    {
        get
        {
            // Null when there is no product or the product has no outlet connection.
            return HydraulischeWeiche.Produkt?.AbgangsAnschluss?.DnString;
        }
    }

    [Display(
        Name = nameof(Resources.DreiWegeMischerEditorViewModel_KvWert),
        ResourceType = typeof(Resources),
        GroupName = $"{nameof(Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten)}",
        Order = 114)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public KvWert? KvWert
    {
        get
        {
            return HydraulischeWeiche.Produkt?.KvWert;
        }
    }

    [Display(
        Name = $"{nameof(Resources.DreiWegeMischerEditorViewModel_Rücklauftemperatur)}",
        ResourceType = typeof(Resources),
        GroupName = $"{nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Temperaturen)}",
        Order = 2)]
    [IstEingabeOptional]
    public Talrovel.Common.Domaintypes.Thermodynamik.Temperatur? RücklauftemperaturCurrentValue
    {
        get => HydraulischeWeiche.Merkmale.FestgelegteRücklaufTemperatur;
        set
        {

            // Clamps the input into 0 to 350 °C: 400 °C is stored as 350 °C, −5 °C as 0 °C, and 60
            // °C passes unchanged.
            Talrovel.Common.Domaintypes.Thermodynamik.Temperatur? tempInDezibel =
              value < Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(MinRücklaufTempInGradC)
                 ? Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(MinRücklaufTempInGradC)
                 :
                  value > Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(MaxRücklaufTempInGradC)
                     ? Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(MaxRücklaufTempInGradC)
                     : value;
            // The clamped value is what the getter returns afterwards, so the grid shows the
            // corrected temperature rather than the typed one.
            HydraulischeWeiche.Merkmale.FestgelegteRücklaufTemperatur = tempInDezibel ?? null;
            OnSetProperty(nameof(RücklauftemperaturCurrentValue));
        }
    }

    /// <summary>
    /// True exactly while Merkmale holds a return temperature.
    /// </summary>
    public bool RücklauftemperaturIsUserValue => HydraulischeWeiche.Merkmale.FestgelegteRücklaufTemperatur != null;
}
