/*
 * Edits a Regenrückhalteraum and shows its calculation results. The inputs (lid height, inlet
 * height, throttle outflow, retention volume and surcharge factor) are written to Model.Merkmale.
 * Most of them are clamped first, and each setter calls OnSetProperty with its own name. Result
 * values come from Model.BerechneteAusgangsHöhe and Model.Ergebnis, and they are null while there
 * is no Ergebnis. Only the lid height setter also invokes the injected
 * ZeichnungsErfassungsAnforderung.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using System;
using System.ComponentModel;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Ui.PropertyGrids.Attributes;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;

internal class RegenrückhalteraumEditorViewModel : BauteilMitBauteilIdPropertyEditorViewModel
{
    /// <summary>
    /// The `new` Model hides the base property with a typed cast. It throws if the model is not a
    /// Regenrückhalteraum.
    /// </summary>
    public new Regenrückhalteraum Model => (Regenrückhalteraum)base.Model;
    public RegenrückhalteraumMerkmale Merkmale => Model.Merkmale;

    /// <summary>
    /// The property grid supplies this action through the dependency attribute. If it is never set,
    /// the Deckelhöhe setter throws NullReferenceException after the model has already been
    /// changed.
    /// </summary>
    [TalrovelPropertyGridDependency] protected Action ZeichnungsErfassungsAnforderung { get; set; }

    [Display(Name = nameof(Resources.HofablaufEditorViewModel_Deckelhöhe), Description = nameof(Resources.SchachtEditorBasisViewModel_Deckelhöhe_Description),
        GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), ResourceType = typeof(Resources), Order = 3)]
    [IstEingabeErforderlich]
    public Länge? Deckelhöhe
    {
        get => Merkmale.Deckelhöhe;
        set
        {
            Merkmale.Deckelhöhe = value;
            OnSetProperty(nameof(Deckelhöhe));
            // This runs after the model is updated and the change is announced, so the
            // drawing-capture request sees the new lid height.
            ZeichnungsErfassungsAnforderung();
        }
    }

    [Display(Name = nameof(Resources.EntspannungspunktEditorViewModel_HöheEingang),
        Description = nameof(Resources.EntspannungspunktEditorViewModel_HöheEingang_Description),
        GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), ResourceType = typeof(Resources), Order = 5)]
    [IstEingabeOptional]
    public Länge? HöheEingangCurrentValue
    {
        // If no inlet height was entered, the calculated outlet height is shown instead. Writing
        // null goes back to that fallback.
        get => Merkmale.Eingangshöhe ?? HöheAusgang;
        set
        {
            Merkmale.Eingangshöhe = value;
            OnSetProperty(nameof(HöheEingangCurrentValue));
        }
    }

    /// <summary>
    /// True only while an inlet height is stored in Merkmale, not when the fallback is shown.
    /// </summary>
    public bool HöheEingangIsUserValue => Merkmale.Eingangshöhe.HasValue;

    [Display(Name = nameof(Resources.SchachtEditorBasisViewModel_HöheAusgang),
        Description = nameof(Resources.SchachtEditorBasisViewModel_HöheAusgang_Description),
        GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), ResourceType = typeof(Resources), Order = 8)]
    [IstErgebnisProperty]
    public Länge? HöheAusgang => Model.BerechneteAusgangsHöhe;

    [Display(Name = nameof(Resources.RegenrückhalteraumEditorViewModel_Drosselabfluss),
        GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), ResourceType = typeof(Resources), Order = 100)]
    [IstEingabeErforderlich]
    public Volumenstrom? Drosselabfluss
    {
        get => Merkmale.Drosselabfluss;
        set
        {
            // Clamps the input to 0.1 to 10000 L/s. For example, 0.02 L/s becomes 0.1 L/s and
            // 12000 L/s becomes 10000 L/s.
            Merkmale.Drosselabfluss = value switch
            {
                _ when value < Volumenstrom.FromLtrProSek(0.1) => Volumenstrom.FromLtrProSek(0.1),
                _ when value > Volumenstrom.FromLtrProSek(10000) => Volumenstrom.FromLtrProSek(10000),
                _ => value
            };
            OnSetProperty(nameof(Drosselabfluss));
        }
    }

    [Display(Name = nameof(Resources.RegenrückhalteraumEditorViewModel_Regenrückhalteraum),
        Description = nameof(Resources.RegenrückhalteraumEditorViewModel_Regenrückhalteraum_Description),
        GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), ResourceType = typeof(Resources), Order = 101)]
    [IstEingabeErforderlich]
    public Volumen? RegenrückhalteraumInKubikmeter
    {
        get => Merkmale.Regenrückhalteraum;
        set
        {
            // Clamps the input to 1 to 100000 m³. For example, 0.5 m³ becomes 1 m³ and 250000 m³
            // becomes 100000 m³.
            Merkmale.Regenrückhalteraum = value switch
            {
                _ when value < Volumen.FromM3(1) => Volumen.FromM3(1),
                _ when value > Volumen.FromM3(100000) => Volumen.FromM3(100000),
                _ => value
            };
            OnSetProperty(nameof(RegenrückhalteraumInKubikmeter));
        }
    }

    [Display(Name = nameof(Resources.RegenrückhalteraumEditorViewModel_Zuschlagsfaktor),
        GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), ResourceType = typeof(Resources), Order = 104)]
    [IstEingabeErforderlich]
    public double? ZuschlagsfaktorCurrentValue
    {
        get => Merkmale.Zuschlagsfaktor;
        set
        {
            // A null input becomes 1.15, and the result is then limited to the range 1 to 100. For
            // example, 0.8 becomes 1, 250 becomes 100 and null becomes 1.15.
            var value2 = value.GetValueOrDefault(1.15);
            if (value2 < 1) value2 = 1;
            else if (value2 > 100) value2 = 100;
            Merkmale.Zuschlagsfaktor = value2;
            OnSetProperty(nameof(ZuschlagsfaktorCurrentValue));
        }
    }

    /// <summary>
    /// The check compares exactly against 1.15, the same value the setter uses for null. A user who
    /// enters 1.15 is therefore treated as not having entered a value.
    /// </summary>
    public bool ZuschlagsfaktorIsUserValue => !Merkmale.Zuschlagsfaktor.Equals(1.15);

    [Display(Name = nameof(Resources.RegenrückhalteraumEditorViewModel_Wiederkehrzeit),
        GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), ResourceType = typeof(Resources), Order = 105)]
    [ReadOnly(true)]
    public int Wiederkehrzeit => Merkmale.WiederkehrzeitInJahren;

    [Display(Name = nameof(Resources.RegenrückhalteraumEditorViewModel_FlächeGesamt),
        GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), ResourceType = typeof(Resources), Order = 200)]
    [IstErgebnisProperty]
    [ReadOnly(true)]
    public Fläche? FlächeGesamt => Model.Ergebnis?.FlächeGesamt;

    [Display(Name = nameof(Resources.RegenrückhalteraumEditorViewModel_AbflusswirksameFläche),
        GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), ResourceType = typeof(Resources), Order = 201)]
    [IstErgebnisProperty]
    [ReadOnly(true)]
    public Fläche? AbflusswirksameFläche => Model.Ergebnis?.AbflusswirksameFläche;

    [Display(Name = nameof(Resources.RegenrückhalteraumEditorViewModel_ResultierenderAbflussbeiwertVerhältnis),
        GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), ResourceType = typeof(Resources), Order = 202)]
    [IstErgebnisProperty]
    [ReadOnly(true)]
    public Verhältnis? ResultierenderAbflussbeiwertVerhältnisInWert => Model.Ergebnis?.ResultierenderAbflussbeiwert;

    [Display(Name = nameof(Resources.RegenrückhalteraumEditorViewModel_BenötigterRegenrückhalteraum),
        GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), ResourceType = typeof(Resources), Order = 203)]
    [IstErgebnisProperty]
    [ReadOnly(true)]
    public Volumen? BenötigterRegenrückhalteraumInKubikmeter => Model.Ergebnis?.VrrrMind.Vrrr;

    [Display(Name = nameof(Resources.RegenrückhalteraumEditorViewModel_VolumenReserve),
        GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten), ResourceType = typeof(Resources), Order = 204)]
    [IstErgebnisProperty]
    [ReadOnly(true)]
    public Volumen? VolumenReserveInKubikmeter => Model.Ergebnis?.VolumenReserve;
}
