/*
 * Models a heating safety valve as a serializable component. Each constructor fills the shared
 * Component data, either from separate article, CAD and manufacturer values or from one
 * ComponentData object, and then sets three get-only values that cannot change after construction.
 * The ValueDescription attributes give each value a label, a unit and, for the pressure only, a
 * one-decimal format.
 */
using System;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;

/// <summary>
///     Ein Objekt vom Typ Sicherheitsventil steht für ein Heizungs-Sicherheitsventil.
///     Das Sicherheitsventil wird zur Absicherung von Heizsystemen verwendet, bei denen der maximale Betriebsdruck nicht
///     überschritten werden darf.
/// </summary>
[Serializable]
public sealed class Sicherheitsventil : Component
{
    #region Konstruktoren

    /// <summary>
    /// The parameters come in a different order from the base call, which takes the designed
    /// article first and the part id after the short texts, so arguments must be matched by name
    /// when this list is edited.
    /// </summary>
    public Sicherheitsventil(
        double ansprechdruckinbar,
        string maximaleheizleistungwärmeerzeuger,
        string ventileinstellung,
        ArticleNumber artikelnummer,
        string ausgelegterartikel,
        CadHandle bauteilhandle,
        string bauteilid,
        string bauteilklasse,
        string bauteilsymbol,
        ManufacturerId hersteller,
        string kurztext1,
        string kurztext2,
        int nennweite,
        string produktlink,
        string ortsKennzeichnungsSystem)
        : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1,
            kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
    {
        // The value is stored as given, with no range check, so zero or negative pressures pass
        // through unchanged.
        AnsprechdruckInBar = ansprechdruckinbar;
        // The heat output is kept as text, so no numeric unit conversion or formatting applies to
        // it.
        MaximaleHeizleistungWärmeerzeuger = maximaleheizleistungwärmeerzeuger;
        Ventileinstellung = ventileinstellung;
    }

    /// <summary>
    /// The setting comes before the pressure and the output here, unlike the other constructor. The
    /// setting and the output are both strings, so passing them in the wrong positions still
    /// compiles.
    /// </summary>
    public Sicherheitsventil(
        ComponentData.ComponentData componentdata,
        string ventileinstellung,
        double ansprechdruckinbar,
        string maximaleheizleistungwärmeerzeuger)
        : base(componentdata)
    {
        Ventileinstellung = ventileinstellung;
        AnsprechdruckInBar = ansprechdruckinbar;
        MaximaleHeizleistungWärmeerzeuger = maximaleheizleistungwärmeerzeuger;
    }

    #endregion

    #region Öffentliche Eigenschaften

    /// <summary>
    ///     Ansprechdruck des Sicherheitsventils in bar.
    /// </summary>
    [ValueDescription("Ansprechdruck", Unit = "bar", ValueFormat = "F1")]
    public double AnsprechdruckInBar { get; }

    /// <summary>
    ///     Maximale Heizleistung des Wärmeerzeugers in KW.
    /// </summary>
    [ValueDescription("Max. Heizleistung", Unit = "KW")]
    public string MaximaleHeizleistungWärmeerzeuger { get; }

    /// <summary>
    ///     Ventileinstellung
    /// </summary>
    [ValueDescription("Einstellwert", Unit = "NV")]
    public string Ventileinstellung { get; }

    #endregion // Öffentliche Eigenschaften
}
