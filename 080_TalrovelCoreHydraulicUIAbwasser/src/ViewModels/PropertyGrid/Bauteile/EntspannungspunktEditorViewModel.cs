/*
 * Property-grid editor for a relief point, reading and writing the Merkmale of the typed Model.
 * The input height falls back to the computed output height until the user enters one. Diameter
 * and height fall back to their defaults when cleared, and their IsUserValue flags compare against
 * those defaults. Only a change of the cover height invokes the injected drawing-capture action.
 * The output height and the volume are read-only.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
  internal class EntspannungspunktEditorViewModel : RegenspendenwechselEditorViewModel
  {
    /// <summary>
    /// Invoked unguarded by the Deckelhöhe setter, so a NullReferenceException is thrown there if
    /// this is never set.
    /// </summary>
    [TalrovelPropertyGridDependency] 
    protected Action ZeichnungsErfassungsAnforderung { get; set; }

    /// <summary>
    /// Das bearbeitete Bauteil
    /// </summary>
    public new Entspannungspunkt Model
    {
      // Hides the base Model with a typed view; an InvalidCastException is thrown on access if the
      // component is not an Entspannungspunkt.
      get { return (Entspannungspunkt) base.Model; }
    }

    private EntspannungspunktMerkmale Merkmale
    {
      get { return Model.Merkmale; }
    }

    /// <summary>
    /// Die Deckelhöhe des Entspannungspunktes
    /// </summary>
    [Ui.PropertyGrids.Attributes.IstEingabeErforderlich]
    [Display(Name = nameof(Resources.HofablaufEditorViewModel_Deckelhöhe),
      ResourceType = typeof (Resources),
      GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
      Order = 3,
      Description = nameof(Resources.SchachtEditorBasisViewModel_Deckelhöhe_Description))]
    public Länge? Deckelhöhe
    {
      get { return Merkmale.Deckelhöhe; }
      set
      {
        // Any value is stored as given, including null, without range checks.
        Merkmale.Deckelhöhe = value;
        OnSetProperty(nameof(Deckelhöhe), false);
        // The only setter in this class that requests a drawing capture.
        ZeichnungsErfassungsAnforderung();
      }
    }

    /// <summary>
    /// Die Höhe des Eingangs des Entspannungspunktes
    /// </summary>
    [Ui.PropertyGrids.Attributes.IstEingabeOptional]
    [Display(Name = nameof(Resources.EntspannungspunktEditorViewModel_HöheEingang),
      ResourceType = typeof (Resources),
      GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
      Order = 5,
      Description = nameof(Resources.EntspannungspunktEditorViewModel_HöheEingang_Description))]
    public Länge? HöheEingangCurrentValue
    {
      // Shows the computed output height while no input height is stored. For example, with
      // Eingangshöhe null and BerechneteAusgangsHöhe 2.0 m, the field shows 2.0 m. Setting null
      // restores this fallback.
      get { return Merkmale.Eingangshöhe ?? HöheAusgang; }
      set
      {
        Merkmale.Eingangshöhe = value;
        OnSetProperty(nameof(HöheEingangCurrentValue), false);
      }
    }

    /// <summary>
    /// Ist der Wert bereits vom Anwender eingegeben worden
    /// </summary>
    public bool HöheEingangIsUserValue => Merkmale.Eingangshöhe != null;

    /// <summary>
    /// Die berechnete Höhe des Ausgangs des Entspannungspunktes
    /// </summary>
    [IstErgebnisProperty]
    [Display(Name = nameof(Resources.SchachtEditorBasisViewModel_HöheAusgang),
      ResourceType = typeof (Resources),
      GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
      Order = 8,
      Description = nameof(Resources.SchachtEditorBasisViewModel_HöheAusgang_Description))]
    public Länge? HöheAusgang
    {
      // Read-only, taken directly from the model's computed value.
      get { return Model.BerechneteAusgangsHöhe; }
    }

    /// <summary>
    /// Interner Durchmesser des Bauteils
    /// </summary>
    [Display(Name = nameof(Resources.SchachtEditorBasisViewModel_Durchmesser),
      ResourceType = typeof (Resources),
      GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
      Order = 100)]
    public Durchmesser? DurchmesserInZentimeterCurrentValue
    {
      get { return Model.Merkmale.Durchmesser; }
      set
      {
        // Clearing the field stores DefaultDurchmesser. Because DurchmesserInZentimeterIsUserValue
        // compares against that default, explicitly entering the default value also counts as not
        // user-set.
        Model.Merkmale.Durchmesser = value ?? EntspannungspunktMerkmale.DefaultDurchmesser;
        OnSetProperty(nameof(DurchmesserInZentimeterCurrentValue), false);
      }
    }

    /// <summary>
    /// Wurde der Wert bereits vom Anwender gesetzt
    /// </summary>
    public bool DurchmesserInZentimeterIsUserValue
    {
      get { return Model.Merkmale.Durchmesser != EntspannungspunktMerkmale.DefaultDurchmesser; }
    }

    /// <summary>
    /// Die Höhe des Bauteils
    /// </summary>
    [Display(Name = nameof(Resources.SchachtEditorBasisViewModel_Höhe),
      ResourceType = typeof (Resources),
      GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
      Order = 101)]
    public Länge? HöheInZentimeterCurrentValue
    {
      get { return Model.Merkmale.Höhe; }
      set
      {
        // Same rule as the diameter: null becomes DefaultHöhe, and entering exactly DefaultHöhe
        // makes HöheInZentimeterIsUserValue false.
        Model.Merkmale.Höhe = value ?? EntspannungspunktMerkmale.DefaultHöhe;
        OnSetProperty(nameof(HöheInZentimeterCurrentValue), false);
      }
    }

    /// <summary>
    /// Wurde der Wert bereits vom Anwender gesetzt
    /// </summary>
    public bool HöheInZentimeterIsUserValue
    {
      get { return Model.Merkmale.Höhe != EntspannungspunktMerkmale.DefaultHöhe; }
    }

    /// <summary>
    /// Das Volumen, das der Entspannungspunkt im Regenbetrieb für den Rückstau speichert
    /// </summary>
    [Display(Name = nameof(Resources.SchachtEditorBasisViewModel_Volumen),
      ResourceType = typeof (Resources),
      GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
      Order = 102)]
    public Volumen? VolumenInLtr
    {
      // No setter, so the grid shows the volume read-only.
      get { return Model.Merkmale.Volumen; }
    }
  }
}
