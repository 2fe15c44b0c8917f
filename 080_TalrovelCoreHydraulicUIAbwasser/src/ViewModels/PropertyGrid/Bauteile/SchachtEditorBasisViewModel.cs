/*
 * Base editor for any ISchacht. The lid height setter also requests drawing capture through an
 * injected action. The outlet height and the volume are computed values, and diameter and height
 * fall back to the defaults in SchachtMerkmale. Volume is computed again from the model on every
 * read, so it follows edits to diameter and height. The diameter and height setters never store
 * null, because null is replaced by the default.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Ui.PropertyGrids.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;

internal class SchachtEditorBasisViewModel : BauteilMitBauteilIdPropertyEditorViewModel
{
    /// <summary>
    /// The `new` Model hides the base property with a cast to ISchacht. It throws if the model does
    /// not implement ISchacht.
    /// </summary>
    public new ISchacht Model => (ISchacht)base.Model;

    /// <summary>
    /// The property grid supplies this action through the dependency attribute. If it is missing,
    /// the Deckelhöhe setter throws after the model has been updated.
    /// </summary>
    [TalrovelPropertyGridDependency] protected Action ZeichnungsErfassungsAnforderung { get; set; }

    [Display(Name = nameof(Resources.HofablaufEditorViewModel_Deckelhöhe), Description = nameof(Resources.SchachtEditorBasisViewModel_Deckelhöhe_Description),
        GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), ResourceType = typeof(Resources), Order = 3)]
    [IstEingabeErforderlich]
    public Länge? Deckelhöhe
    {
        get => Model.Deckelhöhe;
        set
        {
            Model.Deckelhöhe = value;
            OnSetProperty(nameof(Deckelhöhe));
            // This is called after the change is announced, so the drawing-capture request sees
            // the new lid height.
            ZeichnungsErfassungsAnforderung();
        }
    }

    [Display(Name = nameof(Resources.SchachtEditorBasisViewModel_HöheAusgang), Description = nameof(Resources.SchachtEditorBasisViewModel_HöheAusgang_Description),
        GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), ResourceType = typeof(Resources), Order = 9)]
    [IstErgebnisProperty]
    public Länge? HöheAusgang => Model.BerechneteAusgangsHöhe;

    [Display(Name = nameof(Resources.SchachtEditorBasisViewModel_Durchmesser), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
        ResourceType = typeof(Resources), Order = 100)]
    public Durchmesser? DurchmesserInZentimeterCurrentValue
    {
        get => Model.Durchmesser;
        set
        {
            // A cleared input stores SchachtMerkmale.DefaultDurchmesser, so the model's diameter
            // is never set to null here.
            Model.Durchmesser = value ?? SchachtMerkmale.DefaultDurchmesser;
            OnSetProperty(nameof(DurchmesserInZentimeterCurrentValue));
        }
    }

    /// <summary>
    /// This compares the value against the default, so entering exactly the default diameter is
    /// shown as not a user value.
    /// </summary>
    public bool DurchmesserInZentimeterIsUserValue => Model.Durchmesser != SchachtMerkmale.DefaultDurchmesser;

    [Display(Name = nameof(Resources.SchachtEditorBasisViewModel_Höhe), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
        ResourceType = typeof(Resources), Order = 101)]
    public Länge? HöheInZentimeterCurrentValue
    {
        get => Model.Höhe;
        set
        {
            // A cleared input stores SchachtMerkmale.DefaultHöhe in place of null.
            Model.Höhe = value ?? SchachtMerkmale.DefaultHöhe;
            OnSetProperty(nameof(HöheInZentimeterCurrentValue));
        }
    }

    /// <summary>
    /// As with the diameter, entering the default height counts as not a user value.
    /// </summary>
    public bool HöheInZentimeterIsUserValue => Model.Höhe != SchachtMerkmale.DefaultHöhe;

    [Display(Name = nameof(Resources.SchachtEditorBasisViewModel_Volumen), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
        ResourceType = typeof(Resources), Order = 102)]
    public Volumen? VolumenInLtr => Model.ComputeVolumen();
}
