/*
 * Shows one pressure drainage section's design-case results in the section table. The constructor
 * pulls the Abwasser result data, the actual (Ist) data and the start-up data from the section's
 * AuslegungsFall once. It fills the start-up columns only for downpipes or offsets. Most other
 * properties read straight through the stored data objects. The target velocity and the
 * fixed-slope flag are recomputed on each read from the section options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;

/// <summary>
/// ViewModel für eine Druckentwässerungsteilstrecke
/// </summary>
public class DruckentwässerungsTeilstreckeErgebnisViewModel : HydraulikTeilstreckeErgebnisViewModel
{
    /// <summary>
    /// Section options passed by the table factory; the target velocity and the slope rule both
    /// read them.
    /// </summary>
    private readonly AbwasserTeilstreckenOptionen                   _abwasserTeilstreckenOptions;
    private readonly DruckentwässerungsTeilstrecke                  _druckentwässerungsTeilstrecke;
    private readonly AbwasserTeilstreckenErgebnis                   _abwasserTeilstreckenErgebnis;
    /// <summary>
    /// Actual hydraulic results for the design case; velocity, flow, friction and loss columns all
    /// read through this one reference.
    /// </summary>
    private readonly DruckentwässerungsIstDaten                     _druckentwässerungsIstDaten;

    /// <summary>
    /// Konstruktor mit Kernelladaption.
    /// </summary>
    public DruckentwässerungsTeilstreckeErgebnisViewModel(
        Teilstrecke                                                         teilstrecke,
        DruckentwässerungsTeilstreckenBauteilViewModelFactory               teilstreckenBauteilViewModelFactory,
        AbwasserTeilstreckenOptionen                                        abwasserTeilstreckenOptions
) : base(teilstrecke, teilstrecke.AuslegungsFall, teilstreckenBauteilViewModelFactory)
    {
        _abwasserTeilstreckenOptions = abwasserTeilstreckenOptions;
        // Both result objects come from the design case (AuslegungsFall), the same case handed to
        // the base constructor. They are fetched once here rather than on each property read.
        _abwasserTeilstreckenErgebnis = teilstrecke.AuslegungsFall.GetAbwasserDaten();
        // Throws InvalidCastException for any other section type; the pressure drainage table
        // factory passes only sections filtered by OfType.
        _druckentwässerungsTeilstrecke = (DruckentwässerungsTeilstrecke)teilstrecke;
        _druckentwässerungsIstDaten = teilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten();

        var anlaufDaten = teilstrecke.AuslegungsFall.GetDruckentwässerungsAnlaufDaten();

        // For every other section type, QAminAnlauf, AnlaufVolumenstrom and EinleitungsTyp keep
        // their default null.
        if (teilstrecke.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug())
        {
            // The minimum start-up flow is computed from the section itself, while the start-up
            // flow comes from the stored start-up data.
            QAminAnlauf = AnlaufDruckCalculator.BerechneMindestVolumenstrom(teilstrecke);
            AnlaufVolumenstrom = anlaufDaten.Volumenstrom;
            var einleitungsTyp = AnlaufDruckCalculator.BestimmeEinleitungsTypVonFallleitung(teilstrecke);
            // The inlet type is shown only when it is not a direct entry or when more
            // than one section flows in; otherwise the column stays null.
            if (einleitungsTyp != FallleitungsEinleitungsTyp.Direkt || teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Count() > 1)
                EinleitungsTyp = einleitungsTyp.GetDescription();
        }
    }

    public new DruckentwässerungsTeilstrecke Teilstrecke => (DruckentwässerungsTeilstrecke) base.Teilstrecke;

    /// <summary>
    /// Recomputed on every read: the actual velocity and the options go to the section's extension
    /// method, so the target can depend on the actual value.
    /// </summary>
    public StrömungsGeschwindigkeit? SollStrömungsGeschwindigkeit =>
        ((AbwasserTeilstrecke)Teilstrecke).SollStrömungsGeschwindigkeit(IstStrömungsGeschwindigkeit, _abwasserTeilstreckenOptions);

    public StrömungsGeschwindigkeit? IstStrömungsGeschwindigkeit => _druckentwässerungsIstDaten.MittlereFließGeschwindigkeit;

    /// <summary>
    /// Gibt den Soll Volumenstrom an. 
    /// </summary>
    public Volumenstrom? SollVolumenstrom => Teilstrecke.Medium == Medium.NotEntwässerung ? _abwasserTeilstreckenErgebnis.MindestabflussvermögenNotentwässerungQnot : _abwasserTeilstreckenErgebnis.RegenwasserabflussQr;

    /// <summary>
    /// Actual flow read from the Ist data, next to SollVolumenstrom, which picks the
    /// emergency-drainage or rainwater flow by medium.
    /// </summary>
    public Volumenstrom? IstVolumenstrom => _druckentwässerungsIstDaten.Volumenstrom;

    /// <summary>
    /// Anlaufdruckberechnung
    /// </summary>
    public Volumenstrom? AnlaufVolumenstrom { get; }

    /// <summary>
    /// Anlaufdruckberechnung
    /// </summary>
    public Volumenstrom? QAminAnlauf { get; }

    /// <summary>
    /// Anlaufdruckberechnung
    /// </summary>
    public string EinleitungsTyp { get; }

    /// <summary>
    /// Null when the result carries no rain-intensity info; otherwise that info is converted to a
    /// rain event and shown as text.
    /// </summary>
    public string? Regenereignis
    {
        get
        {
            var regenspendenInfo = _abwasserTeilstreckenErgebnis.RegenspendenInfo;
            return regenspendenInfo?.ToRegenereignis().ToString();
        }
    }

    public string? RegenereignisToolTip => _abwasserTeilstreckenErgebnis.GetRegenereignisTooltip();

    /// <summary>
    /// Gibt an, ob eine Gefälle gesetzt ist und editierbar ist 
    /// </summary>
    public bool IstFestgelegtesGefälle
    {
        // True only if all four checks pass: a slope is stored in the section's features, the
        // option rule allows editing, the section can have a slope, and the rule yields a slope
        // value. Each failed check returns false at once.
        get
        {
            if (((AbwasserTeilstreckenMerkmale)_druckentwässerungsTeilstrecke.Merkmale).Gefälle == null)
                return false;
            // A new rule is built from the options on every read, so option changes are seen
            // without rebuilding the view model.
            var gefälleOptionErmittlungsRegel = new TeilstreckenGefälleOptionErmittlungsRegel(_abwasserTeilstreckenOptions);
            if (!gefälleOptionErmittlungsRegel.CanEditGefälle(Teilstrecke))
                return false;

            if (TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(Teilstrecke))
            {
                return gefälleOptionErmittlungsRegel.TryGetGefälle(Teilstrecke).HasValue;
            }

            return false;
        }
    }


    public override ImageSource? LeitungsartImage => Teilstrecke.GetLeitungsartImage();

    /// <summary>
    ///     Erzeugt die zugehörige TeilstreckeErgebnisViewModelCollection
    /// </summary>
    public override ITeilstreckeErgebnisViewModelCollection ErzeugeErgebnisViewModelCollection(IEnumerable<TeilstreckeErgebnisViewModel> viewModels)
    {
        // The collection's ToArray enumerates this Cast at once, so an element of another view
        // model type throws InvalidCastException here.
        return new DruckentwässerungsTeilstreckeErgebnisViewModelCollection(viewModels.Cast<DruckentwässerungsTeilstreckeErgebnisViewModel>());
    }

    /// <summary>
    /// Gibt das Rohrreibungsdruckgefälle aus.
    /// </summary>
    public RWert? Rohrreibungsdruckgefälle => _druckentwässerungsIstDaten.Rwert;

    /// <summary>
    /// Gibt den Druckverlust aus Rohrreibung aus.
    /// </summary>
    public DruckVerlust? DruckverlustAusRohrreibung => _druckentwässerungsIstDaten.DruckVerlustAusRohrreibung;
    /// <summary>
    /// Gibt die Summe der Widerstandsbeiwerte aus.
    /// </summary>
    public ZetaWert? SummeDerWiderstandsbeiwerte => _druckentwässerungsIstDaten.GetZetaWert();

    public DruckVerlust? DruckVerlustAusEinzelwiderständenMitZetaWert => _druckentwässerungsIstDaten.DruckVerlustAusEinzelwiderständenMitZetaWert;

    public DruckVerlust? DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert => _druckentwässerungsIstDaten.DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert;

    /// <summary>
    /// Read from the section itself, not from the design-case Ist data.
    /// </summary>
    public Druck? InnenDruck => Teilstrecke.InnenDruck;

}
